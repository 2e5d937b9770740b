/*
 * Counts, per key, how many repeats of an operation have been allowed, in one process-wide
 * dictionary.
 */
using System.Collections.Generic;

namespace NordaLio.Manager
{
    /// <summary>
    /// 重复操作计数
    /// </summary>
    public static class RepeatOperate
    {
        /// <summary>
        /// 同一操作最多重复的次数
        /// </summary>
        private const int MaxRepeatCount = 3;

        private static readonly Dictionary<string, int> repeatCounts = new Dictionary<string, int>();

        /// <summary>
        /// 尝试再重复一次操作：未满次数时计数并返回true，满次数后清除计数并返回false
        /// </summary>
        public static bool TryRepeatOperate(string key)
        {
            // Locking the shared dictionary keeps the read, check and write atomic across threads.
            lock (repeatCounts)
            {
                int count;
                repeatCounts.TryGetValue(key, out count);
                // With a limit of 3, calls return true, true, true, then false. The false call
                // removes the key, so the next call starts over at true.
                if (count >= MaxRepeatCount)
                {
                    repeatCounts.Remove(key);
                    return false;
                }
                repeatCounts[key] = count + 1;
                return true;
            }
        }
    }
}

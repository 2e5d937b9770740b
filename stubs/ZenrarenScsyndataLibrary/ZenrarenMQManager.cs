// Stand-in for the maker's message-queue manager: keeps the data-update flags per station MAC and data type, in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenrarenScsyndataLibrary.ZenrarenMQManager
{
    public static class ZenrarenMQManager
    {
        private static readonly Dictionary<string, List<string>> flags = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The flags stored for this station and type, in the order they were set.</summary>
        public static List<string> GetDataUpdateStatus(string localMac, string type)
        {
            lock (flags)
            {
                List<string> stored;
                return flags.TryGetValue(Key(localMac, type), out stored) ? stored.ToList() : new List<string>();
            }
        }

        /// <summary>Stores the flag for this station and type (once).</summary>
        public static void SetDataUpdateStatus(string localMac, string signaling, string type)
        {
            lock (flags)
            {
                List<string> stored;
                if (!flags.TryGetValue(Key(localMac, type), out stored))
                {
                    stored = new List<string>();
                    flags[Key(localMac, type)] = stored;
                }
                if (!stored.Contains(signaling))
                {
                    stored.Add(signaling);
                }
            }
        }

        private static string Key(string localMac, string type)
        {
            return (localMac ?? "") + "\n" + (type ?? "");
        }
    }
}

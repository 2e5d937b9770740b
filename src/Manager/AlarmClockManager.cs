/*
 * Decides whether an alarm stays pending by comparing its parsed time with the local clock; only
 * timeString is read.
 */
using System;
using System.Collections.Generic;
using NordaLio.ConstantsManage;

namespace NordaLio.Manager
{
    /// <summary>
    /// 铃铛闹钟管理
    /// </summary>
    public static class AlarmClockManager
    {
        /// <summary>
        /// 检查闹钟：闹钟时间未到返回true（保留到下一轮），时间已到或时间无效返回false
        /// </summary>
        public static bool AlarmClockCheck(MsgTemplateType templateType, string key, string timeString, int resetSwitch, List<byte> descriptionData, List<byte> singleDevicesList)
        {
            DateTime alarmTime;
            // An unparseable time gives false, the same result as an elapsed one.
            if (!DateTime.TryParse(timeString, out alarmTime))
            {
                return false;
            }
            // At 10:00 a time of "10:30" gives true; at 10:30 or later it gives false.
            return DateTime.Now < alarmTime;
        }
    }
}

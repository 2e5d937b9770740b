/*
 * Supplies the current time by reading the local machine's clock.
 */
using System;

namespace NordaLio.CommClass
{
    /// <summary>
    /// 本地服务器辅助
    /// </summary>
    public static class ZenrarenLocalServerHelper
    {
        /// <summary>
        /// 得到本地服务器的当前时间
        /// </summary>
        public static DateTime GetCurrentDateTime()
        {
            // This is local time, not UTC, so it follows the machine's time zone.
            return DateTime.Now;
        }
    }
}

// Stand-in for the host program's boss-assistant module: keeps the business hours set and the tables opened.
using System;
using System.Collections.Generic;

namespace TZXMCBossAssistantLibrary
{
    public static class BossDataServiceTask
    {
        /// <summary>Start of business hours as last set.</summary>
        public static string BussinessStartTime { get; private set; }

        /// <summary>End of business hours as last set.</summary>
        public static string BussinessEndTime { get; private set; }

        public static void SetBussinessDateTime(string startTime, string endTime)
        {
            BussinessStartTime = startTime;
            BussinessEndTime = endTime;
        }
    }

    public class BossManager
    {
        public static TZXMCBossAssistantLibrary.BossManager Instance { get; set; } = new BossManager();

        /// <summary>Order numbers of the tables opened, oldest first.</summary>
        public List<string> OpenedTables { get; } = new List<string>();

        public void openTable(string orderNo)
        {
            lock (OpenedTables)
            {
                OpenedTables.Add(orderNo);
            }
        }
    }
}

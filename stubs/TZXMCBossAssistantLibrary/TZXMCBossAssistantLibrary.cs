using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBossAssistantLibrary
{
    public static class BossDataServiceTask
    {
        public static void SetBussinessDateTime(string p0, string p1) { throw new NotImplementedException("BossDataServiceTask.SetBussinessDateTime"); }
    }

    public class BossManager
    {
        public static TZXMCBossAssistantLibrary.BossManager Instance { get; set; } = new BossManager();
        public void openTable(string p0) { throw new NotImplementedException("BossManager.openTable"); }
    }
}

using System;
using System.Collections.Generic;
using System.Data;

namespace ZenrarenScsyndataLibrary.ZenrarenMQManager
{
    public static class ZenrarenMQManager
    {
        public static List<string> GetDataUpdateStatus(string p0, string p1) { throw new NotImplementedException("ZenrarenMQManager.GetDataUpdateStatus"); }
        public static void SetDataUpdateStatus(string p0, string p1, string p2) { throw new NotImplementedException("ZenrarenMQManager.SetDataUpdateStatus"); }
    }
}

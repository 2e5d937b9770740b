using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.Modules.LogManager
{
    public static class ModuleNames
    {
        public const string ALARM_CLOCK = "ALARM_CLOCK";
    }

    public static class SystemLogger
    {
        public static void InsertLoggerToSystem(string p0, string p1, int p2) { throw new NotImplementedException("SystemLogger.InsertLoggerToSystem"); }
    }
}

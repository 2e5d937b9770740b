// Stand-in for the maker's ZENRARENCommonFunction._Log logger: writes through the same console/file log as LogHelper.
using System;
using ZENRARENCommonFunction.Log;

namespace ZENRARENCommonFunction._Log
{
    public static class D_Log
    {
        private static readonly D_Log_DLog_Result logger = new D_Log_DLog_Result();

        public static ZENRARENCommonFunction._Log.D_Log_DLog_Result DLog() { return logger; }
    }

    public class D_Log_DLog_Result
    {
        public void Error(string message, Exception ex) { LogWriter.Write("ERROR", "D_Log", message, ex); }
        public void Info(string message) { LogWriter.Write("INFO", "D_Log", message, null); }
    }
}

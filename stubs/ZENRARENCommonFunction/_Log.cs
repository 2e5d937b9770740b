using System;
using System.Collections.Generic;
using System.Data;

namespace ZENRARENCommonFunction._Log
{
    public static class D_Log
    {
        public static ZENRARENCommonFunction._Log.D_Log_DLog_Result DLog() { throw new NotImplementedException("D_Log.DLog"); }
    }

    public class D_Log_DLog_Result
    {
        public void Error(string p0, Exception p1) { throw new NotImplementedException("D_Log_DLog_Result.Error"); }
        public void Info(string p0) { throw new NotImplementedException("D_Log_DLog_Result.Info"); }
    }
}

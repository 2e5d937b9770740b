using System;
using System.Collections.Generic;
using System.Data;

namespace ZENRARENCommonFunction.Log
{
    public static class LogHelper
    {
        public static void WriteDebugLog(Type p0, string p1) { throw new NotImplementedException("LogHelper.WriteDebugLog"); }
        public static void WriteErrorLog(Type type, string message, Exception ex) { throw new NotImplementedException("LogHelper.WriteErrorLog"); }
        public static void WriteInfoLog(Type p0, string p1) { throw new NotImplementedException("LogHelper.WriteInfoLog"); }
        public static void WriteWarningLog(Type type, string message, Exception ex) { throw new NotImplementedException("LogHelper.WriteWarningLog"); }
    }
}

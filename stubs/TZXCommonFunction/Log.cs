using System;
using System.Collections.Generic;
using System.Data;

namespace TZXCommonFunction.Log
{
    public static class LogHelper
    {
        public static void WriteInfoLog(Type p0, string p1) { throw new NotImplementedException("LogHelper.WriteInfoLog"); }
    }
}

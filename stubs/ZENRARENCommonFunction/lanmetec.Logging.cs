using System;
using System.Collections.Generic;
using System.Data;

namespace ZENRARENCommonFunction.lanmetec.Logging
{
    public static class ZENRARENJsonLogger
    {
        public static void Debug(string p0) { throw new NotImplementedException("ZENRARENJsonLogger.Debug"); }
    }
}

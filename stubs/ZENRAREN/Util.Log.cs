using System;
using System.Collections.Generic;
using System.Data;

namespace ZENRAREN.Util.Log
{
    public static class LogUtility
    {
        public static void WriteLine(ZENRARENCommonFunction.Core.Logger p0, string p1) { throw new NotImplementedException("LogUtility.WriteLine"); }
    }
}

using System;
using System.Collections.Generic;
using System.Data;

namespace NowOrderUtility
{
    public static class AppConfigHelper
    {
        public static string ReadStringValue(string p0) { throw new NotImplementedException("AppConfigHelper.ReadStringValue"); }
    }
}

using System;
using System.Collections.Generic;
using System.Data;

namespace TZXCommonFunction.Core
{
    public static class HttpHelper
    {
        public static string PostDataGetHtml(string url, string data, bool b, Dictionary<string, string> headers, int timeout) { throw new NotImplementedException("HttpHelper.PostDataGetHtml"); }
    }
}

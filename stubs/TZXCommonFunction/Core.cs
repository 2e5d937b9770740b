// Stand-in for the maker's TZXCommonFunction.Core: the same HTTP POST as ZENRARENCommonFunction.Core.
using System.Collections.Generic;

namespace TZXCommonFunction.Core
{
    public static class HttpHelper
    {
        public static string PostDataGetHtml(string url, string data, bool isJson, Dictionary<string, string> headers, int timeoutSeconds)
        {
            return ZENRARENCommonFunction.Core.HttpHelper.PostDataGetHtml(url, data, isJson, headers, timeoutSeconds);
        }
    }
}

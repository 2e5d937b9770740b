using System;
using System.Collections.Generic;
using System.Data;

namespace ZENRARENCommonFunction.Core
{
    public static class HttpHelper
    {
        public static string PostDataGetHtml(string p0, string p1, bool p2, Dictionary<string, string> p3, int p4) { throw new NotImplementedException("HttpHelper.PostDataGetHtml"); }
        public static string PostDataGetHtml(string p0, string p1, bool p2) { throw new NotImplementedException("HttpHelper.PostDataGetHtml"); }
    }

    public enum Logger
    {
        Error, Info
    }

    public static class OSSClientHelper
    {
        public static ZENRARENCommonFunction.Core.OSSClientHelper_GetOSSDataBackModel_Result GetOSSDataBackModel(string p0) { throw new NotImplementedException("OSSClientHelper.GetOSSDataBackModel"); }
        public static bool UploadFileToOSS(string p0, string p1) { throw new NotImplementedException("OSSClientHelper.UploadFileToOSS"); }
    }

    public class OSSClientHelper_GetOSSDataBackModel_Result
    {
        public string CloudVersion { get; set; }
    }
}

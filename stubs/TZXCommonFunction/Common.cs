using System;
using System.Collections.Generic;
using System.Data;

namespace TZXCommonFunction.Common
{
    public static class Computer
    {
        public static object CpuID { get; set; }
        public static object HardDiskID { get; set; }
        public static object MacAddress { get; set; }
    }

    public static class JsonHelper
    {
        public static T FromJson<T>(string json) { throw new NotImplementedException("JsonHelper.FromJson"); }
        public static string ToJson(Dictionary<string, string> p0) { throw new NotImplementedException("JsonHelper.ToJson"); }
    }
}

// Stand-in for the maker's TZXCommonFunction.Common: machine identity (as ZENRARENCommonFunction reads it) and JSON through Newtonsoft.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TZXCommonFunction.Common
{
    public static class Computer
    {
        public static string CpuID { get { return ZENRARENCommonFunction.Common.Computer.CpuID; } }
        public static string HardDiskID { get { return ZENRARENCommonFunction.Common.Computer.HardDiskID; } }
        public static string MacAddress { get { return ZENRARENCommonFunction.Common.Computer.MacAddress; } }
    }

    public static class JsonHelper
    {
        public static T FromJson<T>(string json) { return JsonConvert.DeserializeObject<T>(json); }
        public static string ToJson(Dictionary<string, string> values) { return JsonConvert.SerializeObject(values); }
    }
}

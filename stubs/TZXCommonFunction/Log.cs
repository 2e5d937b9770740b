// Stand-in for the maker's TZXCommonFunction logging: writes through the same console/file log as ZENRARENCommonFunction.
namespace TZXCommonFunction.Log
{
    public static class LogHelper
    {
        public static void WriteInfoLog(System.Type type, string message) { ZENRARENCommonFunction.Log.LogHelper.WriteInfoLog(type, message); }
    }
}

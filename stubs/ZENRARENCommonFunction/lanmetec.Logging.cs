// Stand-in for the maker's JSON logger: writes through the same console/file log as LogHelper.
using ZENRARENCommonFunction.Log;

namespace ZENRARENCommonFunction.lanmetec.Logging
{
    public static class ZENRARENJsonLogger
    {
        public static void Debug(string message) { LogWriter.Write("DEBUG", "ZENRARENJsonLogger", message, null); }
    }
}

// Stand-in for the maker's ZENRAREN.Util logger: writes through the same console/file log as LogHelper.
using ZENRARENCommonFunction.Log;

namespace ZENRAREN.Util.Log
{
    public static class LogUtility
    {
        public static void WriteLine(ZENRARENCommonFunction.Core.Logger level, string message)
        {
            LogWriter.Write(level == ZENRARENCommonFunction.Core.Logger.Error ? "ERROR" : "INFO", "LogUtility", message, null);
        }
    }
}

using System.Runtime.CompilerServices;

namespace NordaLio.BellDeviceManagement
{
    public partial class PrintingManager
    {
        /// <summary>
        /// Marked non-inlined so this helper stays a separate stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LogPrintEvent(object message)
        {
            // Passes the message with level zero to the shared logger.
            TZXMCBussinessLibrary.Modules.LogManager.SystemLogger.InsertLoggerToSystem(GetString(17478), (string)message, 0);
        }
    }
}

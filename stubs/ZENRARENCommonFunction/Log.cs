// Stand-in for the maker's ZENRARENCommonFunction logging: every line goes to the console and to a daily file
// under "Log" beside the program.
using System;
using System.IO;
using System.Text;

namespace ZENRARENCommonFunction.Log
{
    public static class LogHelper
    {
        public static void WriteDebugLog(Type type, string message) { LogWriter.Write("DEBUG", type, message, null); }
        public static void WriteErrorLog(Type type, string message, Exception ex) { LogWriter.Write("ERROR", type, message, ex); }
        public static void WriteInfoLog(Type type, string message) { LogWriter.Write("INFO", type, message, null); }
        public static void WriteWarningLog(Type type, string message, Exception ex) { LogWriter.Write("WARN", type, message, ex); }
    }

    /// <summary>The one writer behind every logging stand-in of this assembly.</summary>
    internal static class LogWriter
    {
        private static readonly object sync = new object();
        private static readonly Encoding utf8 = new UTF8Encoding(false);

        internal static string LogFolder { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        internal static void Write(string level, Type source, string message, Exception ex)
        {
            Write(level, source == null ? "" : source.FullName, message, ex);
        }

        internal static void Write(string level, string source, string message, Exception ex)
        {
            DateTime now = DateTime.Now;
            string line = now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + source + " - " + message;
            if (ex != null)
            {
                line += Environment.NewLine + ex;
            }
            lock (sync)
            {
                try
                {
                    Console.WriteLine(line);
                }
                catch
                {
                }
                try
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(Path.Combine(LogFolder, now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine, utf8);
                }
                catch
                {
                }
            }
        }
    }
}

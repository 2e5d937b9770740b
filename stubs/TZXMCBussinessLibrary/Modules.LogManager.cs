// Stand-in for the host program's system logger: writes each entry to the program log and keeps it.
using System;
using System.Collections.Generic;

namespace TZXMCBussinessLibrary.Modules.LogManager
{
    public static class ModuleNames
    {
        public const string ALARM_CLOCK = "ALARM_CLOCK";
    }

    public static class SystemLogger
    {
        /// <summary>A system log entry.</summary>
        public class LoggerEntry
        {
            public string Module { get; set; }
            public string Message { get; set; }
            public int Type { get; set; }
            public DateTime Time { get; set; }
        }

        /// <summary>Every entry written, oldest first.</summary>
        public static List<LoggerEntry> Entries { get; } = new List<LoggerEntry>();

        public static void InsertLoggerToSystem(string module, string message, int type)
        {
            lock (Entries)
            {
                Entries.Add(new LoggerEntry { Module = module, Message = message, Type = type, Time = DateTime.Now });
            }
            ZENRARENCommonFunction.Log.LogHelper.WriteInfoLog(typeof(SystemLogger), module + ": " + message);
        }
    }
}

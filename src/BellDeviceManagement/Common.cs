/*
 * Two static helpers that share no state. LoadXaml returns the root object of a compiled XAML
 * resource named by a URI. DebugLogOut.WriteFiles appends a timestamp line and the given lines to
 * a per-name, per-day text file in a Log folder under the program's base directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace NordaLio.BellDeviceManagement
{
    /// <summary>
    /// 打印公共方法
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 加载打印模板（程序集内的 XAML 资源）
        /// </summary>
        /// <param name="uri">模板的相对路径</param>
        public static object LoadXaml(Uri uri)
        {
            return Application.LoadComponent(uri);
        }

        /// <summary>
        /// 调试日志输出
        /// </summary>
        public static class DebugLogOut
        {
            /// <summary>
            /// 将文本行追加到程序目录下 Log\名称_日期.txt
            /// </summary>
            /// <param name="name">日志名称</param>
            /// <param name="lines">文本行</param>
            public static void WriteFiles(string name, List<string> lines)
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(dir);
                // Because of the yyyyMMdd suffix, every call with the same name on one local day
                // appends to the same file, and the first call after midnight starts a new one.
                string file = Path.Combine(dir, name + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                List<string> text = new List<string>();
                text.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                text.AddRange(lines);
                File.AppendAllLines(file, text);
            }
        }
    }
}

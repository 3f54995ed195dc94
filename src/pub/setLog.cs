/*
 * Appends timestamped lines to one log file per local day under the program folder, creating the
 * folder when needed.
 */
using System;
using System.IO;

namespace pub
{
    /// <summary>
    /// 日志：写入程序目录下 log\yyyy-MM-dd.log
    /// </summary>
    public static class setLog
    {
        private static readonly object l_o = new object();

        public static void Info(string title, string text)
        {
            // The lock stops threads in this process from writing to the file at the same time.
            lock (l_o)
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                Directory.CreateDirectory(dir);
                // Each line holds the local time to milliseconds, the title in brackets, then the
                // text.
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + title + "] " + text + Environment.NewLine);
            }
        }
    }
}

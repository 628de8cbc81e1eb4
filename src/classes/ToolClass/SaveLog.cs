/*
 * Appends one timestamped line per call to a text file and swallows any exception, so a failed
 * write is simply lost.
 */
using System;
using System.IO;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// 日志
    /// </summary>
    public class SaveLog
    {
        /// <summary>
        /// Shared by every call, whatever the path.
        /// </summary>
        private static readonly object locker = new object();

        public static void WriteLog2File(string path, string text)
        {
            try
            {
                lock (locker)
                {
                    File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}

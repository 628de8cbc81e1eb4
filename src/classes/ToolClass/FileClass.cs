/*
 * Copies a file into a folder under a given name, creating the folder and overwriting any existing
 * target; the source file is kept.
 */
using System;
using System.IO;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public class FileClass
    {
        /// <summary>
        /// 复制(替换)文件到目标目录,成功返回"0",失败返回错误信息
        /// </summary>
        public static string MoveFile(string srcFile, string destDir, string destName)
        {
            try
            {
                Directory.CreateDirectory(destDir);
                File.Copy(srcFile, Path.Combine(destDir, destName), true);
                return "0";
            }
            catch (Exception ex)
            {
                // Logs the full exception with its stack trace, while the caller only gets the
                // message.
                SaveLog.WriteLog2File(Program.GetLogPath(), "MoveFile()>>>" + ex);
                return ex.Message;
            }
        }
    }
}

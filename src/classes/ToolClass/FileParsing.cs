/*
 * Turns a saved recursive directory listing from the device into lookups. Entries flattens the
 * file into (directory, entry) pairs and tracks the most recent directory header. DirParsEX groups
 * the entries per directory, and FilePars filters file entries by extension or exact name and
 * builds full device paths.
 */
using System.Collections.Generic;
using System.IO;

namespace ZMM100UPTOOL
{
    /// <summary>
    /// 解析设备发来的目录列表（ls -Rp：目录行"/mnt/...:"，其后每行一个条目，子目录以/结尾）
    /// </summary>
    public static class FileParsing
    {
        //列表的每一条：{目录全路径, 条目}，目录行的条目为null
        private static List<string[]> Entries(string listFile)
        {
            List<string[]> list = new List<string[]>();
            if (!File.Exists(listFile)) return list;
            string dir = "";
            foreach (string read in File.ReadAllLines(listFile))
            {
                string line = read.TrimEnd('\r');
                if (line.Length == 0) continue;
                if (line.StartsWith("/") && line.EndsWith(":"))
                {
                    // Drops the ':' and any trailing '/': "/mnt/mtdblock/data/:" becomes
                    // "/mnt/mtdblock/data".
                    dir = line.Substring(0, line.Length - 1).TrimEnd('/');
                    list.Add(new string[] { dir, null });
                }
                else
                {
                    // Entries that come before any header get an empty directory.
                    list.Add(new string[] { dir, line });
                }
            }
            return list;
        }

        /// <summary>目录（相对/mnt/，以/结尾） -> 逗号分隔的条目</summary>
        public static void DirParsEX(string listFile, ref Dictionary<string, string> dirPath)
        {
            dirPath.Clear();
            foreach (string[] entry in Entries(listFile))
            {
                // The key is the directory relative to /mnt with a trailing '/', so
                // "/mnt/mtdblock/data" gives "mtdblock/data/". A header resets the value to empty,
                // and each following entry is appended with a comma, with subdirectories keeping
                // their '/'.
                string key = (entry[0].StartsWith("/mnt/") ? entry[0].Substring(5) : entry[0].TrimStart('/')) + "/";
                if (entry[1] == null)
                    dirPath[key] = "";
                else
                    dirPath[key] = dirPath[key].Length == 0 ? entry[1] : dirPath[key] + "," + entry[1];
            }
        }

        /// <summary>列表中所有文件的设备全路径</summary>
        public static void FileParsEX(string listFile, out List<string> files)
        {
            FilePars(listFile, out files, null, null);
        }

        /// <summary>列表中扩展名为ext或名字为name的文件的设备全路径（都为null时全部文件）</summary>
        public static void FilePars(string listFile, out List<string> files, string ext, string name)
        {
            files = new List<string>();
            foreach (string[] entry in Entries(listFile))
            {
                // Skips header pairs and subdirectory entries.
                if (entry[1] == null || entry[1].EndsWith("/")) continue;
                // ext is matched as a suffix, so ".dat" matches "user.dat"; name must match
                // exactly and is checked even when ext is given.
                if ((ext == null && name == null) || (ext != null && entry[1].EndsWith(ext)) || entry[1].Equals(name))
                    files.Add(entry[0] + "/" + entry[1]);
            }
        }
    }
}

/*
 * Reads and writes gzip-compressed tar archives with SharpZipLib. ExtractTGZ unpacks a whole
 * archive into a folder and logs any failure before returning false. CreateTarGZ archives the
 * top-level folders and files of a folder, and CreateTarGZEx walks each given path recursively
 * through AddEntry. Every path passes through LocalPath first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// tgz压缩解压(SharpZipLib)
    /// </summary>
    public class ICSharp
    {
        /// <summary>
        /// 解压tgz到目录,压缩包损坏返回false
        /// </summary>
        public static bool ExtractTGZ(string tgzFile, string destDir)
        {
            try
            {
                // Streams are layered file, gzip, tar and disposed in reverse order; tar entry
                // names are read as UTF-8.
                using (Stream inStream = File.OpenRead(LocalPath(tgzFile)))
                using (Stream gzStream = new GZipInputStream(inStream))
                using (TarArchive tar = TarArchive.CreateInputTarArchive(gzStream, Encoding.UTF8))
                {
                    tar.ExtractContents(LocalPath(destDir));
                }
                return true;
            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "ExtractTGZ()>>>" + ex);
                return false;
            }
        }

        /// <summary>
        /// 打包目录下的内容(包内路径相对该目录,不含目录本身)
        /// </summary>
        public static void CreateTarGZ(string tgzFile, string srcDir)
        {
            srcDir = LocalPath(srcDir);
            List<string> paths = new List<string>(Directory.GetDirectories(srcDir));
            paths.AddRange(Directory.GetFiles(srcDir));
            CreateTarGZEx(tgzFile, paths);
        }

        /// <summary>
        /// 打包文件及目录(包内路径为各自的名字)
        /// </summary>
        public static void CreateTarGZEx(string tgzFile, List<string> paths)
        {
            // Disposal flushes the tar stream first, then finishes gzip, then closes the file; an
            // exception midway leaves a partially written file.
            using (Stream outStream = File.Create(LocalPath(tgzFile)))
            using (GZipOutputStream gzStream = new GZipOutputStream(outStream))
            using (TarOutputStream tar = new TarOutputStream(gzStream, Encoding.UTF8))
            {
                foreach (string path in paths)
                {
                    // The trailing separator is trimmed so GetFileName returns the folder's own
                    // name: "out/data/" gives the entry "data".
                    string p = LocalPath(path).TrimEnd(Path.DirectorySeparatorChar);
                    AddEntry(tar, p, Path.GetFileName(p));
                }
            }
        }

        /// <summary>
        /// Recursive. A folder becomes an entry ending in '/' with the directory type and mode 755,
        /// followed by its subfolders and then its files under name/. A file becomes a 644 entry
        /// whose size is set before its bytes are copied, because the header is written first.
        /// </summary>
        private static void AddEntry(TarOutputStream tar, string path, string name)
        {
            TarEntry entry = TarEntry.CreateTarEntry(name);
            if (Directory.Exists(path))
            {
                entry.Name = name + "/";
                entry.TarHeader.TypeFlag = TarHeader.LF_DIR;
                entry.TarHeader.Mode = Convert.ToInt32("755", 8);
                entry.ModTime = Directory.GetLastWriteTimeUtc(path);
                tar.PutNextEntry(entry);
                tar.CloseEntry();
                foreach (string d in Directory.GetDirectories(path)) AddEntry(tar, d, name + "/" + Path.GetFileName(d));
                foreach (string f in Directory.GetFiles(path)) AddEntry(tar, f, name + "/" + Path.GetFileName(f));
            }
            else
            {
                entry.Size = new FileInfo(path).Length;
                entry.TarHeader.Mode = Convert.ToInt32("644", 8);
                entry.ModTime = File.GetLastWriteTimeUtc(path);
                tar.PutNextEntry(entry);
                using (Stream fs = File.OpenRead(path))
                {
                    fs.CopyTo(tar);
                }
                tar.CloseEntry();
            }
        }

        //路径中的\换成本系统的分隔符
        private static string LocalPath(string path)
        {
            // Only backslashes are rewritten; on Windows the separator already is a backslash, so
            // paths pass through unchanged.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}

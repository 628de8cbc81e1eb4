/*
 * Looks up UI strings in a language INI file chosen by the Language key of the CONFIG section in
 * Global.iniFiles, with English.ini as the fallback. Also offers whole-file line reading and
 * writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ZMM100UPTOOL.classes;

namespace ZMM100UPTOOL
{
    /// <summary>
    /// 多语言
    /// </summary>
    public static class Language
    {
        /// <summary>
        /// 加载配置文件中指定的语言文件
        /// </summary>
        public static void Init()
        {
            string lan = Global.iniFiles.ReadString("CONFIG", "Language", "English.ini");
            Global.LanguageFiles = new IniFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "Language", lan));
        }

        public static string LoadStrByName(string key)
        {
            // Loads lazily on the first lookup; a missing key returns the key itself, so
            // untranslated text shows its key name.
            if (Global.LanguageFiles == null) Init();
            return Global.LanguageFiles.ReadString("STRINGS", key, key);
        }

        /// <summary>
        /// 按行读文件,文件不存在返回null
        /// </summary>
        public static List<string> ReadInfoFromFile(string path, Encoding encoding)
        {
            if (!File.Exists(path)) return null;
            return new List<string>(File.ReadAllLines(path, encoding));
        }

        public static void WriteInfoTofile(string path, Encoding encoding, List<string> list)
        {
            // Any UTF-8 encoding is replaced by one without a byte-order mark.
            if (encoding is UTF8Encoding) encoding = new UTF8Encoding(false);
            File.WriteAllLines(path, list.ToArray(), encoding);
        }
    }
}

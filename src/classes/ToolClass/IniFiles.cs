/*
 * Edits INI files as a list of lines, so comments, blank lines and order survive changes. Each
 * public call reloads the file under a lock on the instance and matches sections and keys
 * case-insensitively. Any change is written straight back as UTF-8 without a byte-order mark, and
 * a missing file reads as empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// INI文件读写(托管实现,写入后立即保存,保留注释及行顺序)
    /// </summary>
    public class IniFiles
    {
        private string FileName;
        private List<string> lines;

        public IniFiles(string fileName)
        {
            FileName = fileName;
        }

        //每次读写前重新读入文件
        private void Load()
        {
            lines = File.Exists(FileName) ? new List<string>(File.ReadAllLines(FileName, Encoding.UTF8)) : new List<string>();
        }

        //节所在行号,没有返回-1
        private int FindSection(string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                // Section names are trimmed inside the brackets, so "[ CONFIG ]" matches "config".
                if (t.StartsWith("[") && t.EndsWith("]") && t.Substring(1, t.Length - 2).Trim().Equals(section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        //节结束行号(下一节开始或文件末尾)
        private int SectionEnd(int start)
        {
            // Any trimmed line starting with '[' ends the section, even one without a closing
            // bracket; the returned index is one past the section's last line.
            int i = start + 1;
            while (i < lines.Count && !lines[i].Trim().StartsWith("[")) i++;
            return i;
        }

        //行中的键,非键值行返回null
        private static string KeyOf(string line)
        {
            string t = line.TrimStart();
            int eq = t.IndexOf('=');
            // A line with no '=', or one starting with '=', has no key, and ';' or '#' marks a
            // comment; "  Port = 69" gives the key "Port".
            if (eq <= 0 || t.StartsWith(";") || t.StartsWith("#")) return null;
            return t.Substring(0, eq).Trim();
        }

        private static string ValueOf(string line)
        {
            // The value is everything after the first '=', with leading spaces dropped and
            // trailing ones kept: "Port = 69 " gives "69 ".
            return line.Substring(line.IndexOf('=') + 1).TrimStart();
        }

        private int FindKey(string section, string key)
        {
            int s = FindSection(section);
            if (s < 0) return -1;
            int end = SectionEnd(s);
            for (int i = s + 1; i < end; i++)
            {
                string k = KeyOf(lines[i]);
                // The first matching key in the section wins; later duplicates are ignored by
                // reads and edits.
                if (k != null && k.Equals(key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            lock (this)
            {
                Load();
                int i = FindKey(section, key);
                return i < 0 ? defaultValue : ValueOf(lines[i]);
            }
        }

        public void WriteString(string section, string key, string value)
        {
            lock (this)
            {
                Load();
                int i = FindKey(section, key);
                if (i >= 0)
                {
                    // The whole line is rewritten, so the original spacing and the key's casing
                    // are replaced by the given ones.
                    lines[i] = key + "=" + value;
                }
                else
                {
                    int s = FindSection(section);
                    if (s < 0)
                    {
                        lines.Add("[" + section + "]");
                        lines.Add(key + "=" + value);
                    }
                    else
                    {
                        // The loop below backs up over trailing blank lines, so the new key lands
                        // right after the section's last content line and the blank gap before the
                        // next section is kept.
                        int end = SectionEnd(s);
                        while (end > s + 1 && lines[end - 1].Trim() == "") end--;
                        lines.Insert(end, key + "=" + value);
                    }
                }
                Save();
            }
        }

        public void ReadSectionValues(string section, NameValueCollection values)
        {
            lock (this)
            {
                Load();
                int s = FindSection(section);
                if (s < 0) return;
                int end = SectionEnd(s);
                for (int i = s + 1; i < end; i++)
                {
                    string k = KeyOf(lines[i]);
                    // Later duplicates overwrite earlier ones in the collection, unlike
                    // ReadString, which returns the first.
                    if (k != null) values[k] = ValueOf(lines[i]);
                }
            }
        }

        public void DeleteKey(string section, string key)
        {
            lock (this)
            {
                Load();
                int i = FindKey(section, key);
                if (i < 0) return;
                lines.RemoveAt(i);
                Save();
            }
        }

        private void Save()
        {
            // Creates the parent folder so that writing to a new location succeeds.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            File.WriteAllLines(FileName, lines.ToArray(), new UTF8Encoding(false));
        }
    }
}

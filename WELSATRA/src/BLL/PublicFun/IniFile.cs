/*
 * Reads and writes key/value pairs in an INI-style text file whose path is fixed when the object
 * is built. Nothing is cached: every read scans the whole file, and every write loads all lines,
 * changes one line or inserts one, and rewrites the file. Section and key names are trimmed and
 * compared without regard to case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WELSATRA.BLL.PublicFun
{
    /// <summary>
    /// INI 配置文件读写（UTF-8 文本，节与键不区分大小写，每次调用都读写文件）
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// 读取键值，没有时返回空串
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            // A missing file reads as an empty string, the same result as a missing key.
            if (!ExistIniFile()) return "";
            string section = "";
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                // Lines are trimmed, so indented headers and keys still match. Lines before the
                // first header belong to the section named "".
                string s = line.Trim();
                // A key matches only inside the section most recently opened by a header. Only the
                // first '=' splits the line, so "Host = a=b" read as Host gives "a=b".
                if (s.StartsWith("[") && s.EndsWith("]"))
                    section = s.Substring(1, s.Length - 2).Trim();
                else if (s.Contains("=") && string.Equals(section, Section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return s.Substring(s.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// 写入键值，节或键不存在时添加
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // A missing file starts as an empty line list, so the first write creates the file
            // with a new section.
            List<string> lines = new List<string>(ExistIniFile() ? File.ReadAllLines(path, Encoding.UTF8) : new string[0]);
            string section = "";
            // end is the insertion point: the line after the matching header, moved on past each
            // non-blank line of that section. A new key therefore lands after the section's last
            // entry and before any blank separator line.
            int end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    section = s.Substring(1, s.Length - 2).Trim();
                    // If the section header appears more than once, end follows the later one.
                    if (string.Equals(section, Section, StringComparison.OrdinalIgnoreCase)) end = i + 1;
                    continue;
                }
                // Blank lines are skipped, so they never move the insertion point.
                if (!string.Equals(section, Section, StringComparison.OrdinalIgnoreCase) || s == "") continue;
                end = i + 1;
                if (s.Contains("=") && string.Equals(s.Substring(0, s.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    // The whole line is replaced with Key=Value, without spaces and with the
                    // caller's spelling of the key. The file is written at once.
                    lines[i] = Key + "=" + Value;
                    File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
                    return;
                }
            }
            // end still -1 means the section was never found, so a header is appended at the end
            // of the file and the key goes under it.
            if (end < 0)
            {
                lines.Add("[" + Section + "]");
                end = lines.Count;
            }
            // Example: for lines [A], x=1, a blank line and [B], writing A/y gives end 2, so y=2
            // goes between x=1 and the blank line.
            lines.Insert(end, Key + "=" + Value);
            // UTF8Encoding(false) writes no byte-order mark. Reading with Encoding.UTF8 accepts
            // files with or without one.
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
        }

        /// <summary>
        /// 配置文件是否存在
        /// </summary>
        public bool ExistIniFile()
        {
            return File.Exists(path);
        }
    }
}

// Stand-in for the outside class Ini.IniFile, a wrapper of the Windows profile calls
// (GetPrivateProfileString, WritePrivateProfileString), which no registry serves. It reads and
// writes a plain INI file in managed code, so it also runs under Mono.
using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /// <summary>
    /// An INI file of [Section] lines and key=value lines. Section and key names match without
    /// regard to case.
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Sets the key in the section, adding the key or the section where missing, and writes
        /// the file.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                if (end < 0)
                {
                    if (IsSection(lines[i], Section))
                    {
                        end = i + 1;
                    }
                    continue;
                }
                if (lines[i].TrimStart().StartsWith("["))
                {
                    break;
                }
                if (IsKey(lines[i], Key))
                {
                    lines[i] = Key + "=" + Value;
                    File.WriteAllLines(path, lines.ToArray());
                    return;
                }
                if (lines[i].Trim().Length > 0)
                {
                    end = i + 1;
                }
            }
            if (end < 0)
            {
                lines.Add("[" + Section + "]");
                end = lines.Count;
            }
            lines.Insert(end, Key + "=" + Value);
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>
        /// The value of the key in the section, or "" when the file, the section or the key is
        /// missing.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            bool inSection = false;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.TrimStart().StartsWith("["))
                {
                    inSection = IsSection(line, Section);
                }
                else if (inSection && IsKey(line, Key))
                {
                    return line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }

        private static bool IsSection(string line, string section)
        {
            return string.Equals(line.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsKey(string line, string key)
        {
            int eq = line.IndexOf('=');
            return eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }
    }
}

/*
 * Reads one value from an INI file by scanning all its lines on each call. It tracks the current
 * [section] and matches section and key case-insensitively. The first match wins, and a missing
 * file or key yields an empty string.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace SALEPURCHASEMINIAPPLICATION.CLASS
{
    public class IniFile
    {
        public string path;

        // off Windows a drive path such as C:\SPMISCELLANEOUSREPORTS\SETTING.ini is read from /SPMISCELLANEOUSREPORTS/SETTING.ini
        public IniFile(string INIPath)
        {
            path = Path.DirectorySeparatorChar == '\\' ? INIPath : Regex.Replace(INIPath, "^[A-Za-z]:", "").Replace('\\', '/');
        }

        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path)) return "";
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                // The value is everything after the first '=', trimmed, so "A = b=c" gives key "A"
                // and value "b=c".
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2).Trim();
                else if (line.Contains("=") && string.Equals(section, Section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }
    }
}

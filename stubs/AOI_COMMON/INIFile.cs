// Stand-in for the INIFile class of the outside AOI_COMMON library, with the members Form_Log
// calls. It reads and writes a plain INI text file ("[section]" lines, then "key=value" lines);
// section and key names may hold spaces.
using System;
using System.Collections.Generic;
using System.IO;

namespace AOI_COMMON
{
    public class INIFile
    {
        private readonly string path;

        public INIFile(string path)
        {
            this.path = path;
        }

        public string IniReadValue(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int i = FindKey(lines, section, key);
            return i < 0 ? defaultValue : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public int ReadInteger(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(IniReadValue(section, key, ""), out value) ? value : defaultValue;
        }

        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int i = FindKey(lines, section, key);
            if (i >= 0)
            {
                lines[i] = key + "=" + value;
            }
            else
            {
                int s = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                if (s < 0)
                {
                    lines.Add("[" + section + "]");
                    s = lines.Count - 1;
                }
                lines.Insert(s + 1, key + "=" + value);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        public void WriteInteger(string section, string key, int value)
        {
            IniWriteValue(section, key, value.ToString());
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        // Index of the key's line inside the section, or -1.
        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string l = lines[i].Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                {
                    inSection = string.Equals(l.Substring(1, l.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && l.Contains("=") && string.Equals(l.Substring(0, l.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}

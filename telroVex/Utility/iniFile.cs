using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace telroVex.Utility
{
    /// <summary>
    /// A profile (.ini) file read and written by the rules of a Windows profile file: section and
    /// key names compare without case, a missing file, section or key gives the default, and a
    /// write adds or replaces one key and keeps the rest of the file. Numbers are written and read
    /// in the invariant culture.
    /// </summary>
    public class iniFile
    {
        private string fileName;

        public iniFile(string fileName)
        {
            this.fileName = fileName;
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            List<string> lines = Load();
            int i = FindKey(lines, section, key);
            if (i < 0) return defaultValue;
            return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        /// <summary>The default also stands for a value that is not a whole number.</summary>
        public int ReadInteger(string section, string key, int defaultValue)
        {
            int v;
            return int.TryParse(ReadString(section, key, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public bool ReadBool(string section, string key, bool defaultValue)
        {
            bool v;
            return bool.TryParse(ReadString(section, key, ""), out v) ? v : defaultValue;
        }

        public float ReadFloat(string section, string key, float defaultValue)
        {
            float v;
            return float.TryParse(ReadString(section, key, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public double ReadDouble(string section, string key, double defaultValue)
        {
            double v;
            return double.TryParse(ReadString(section, key, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        /// <summary>
        /// Replaces the key's line, or adds it at the end of its section, or adds the section at
        /// the end of the file; creates the file if it is missing.
        /// </summary>
        public void WriteString(string section, string key, string value)
        {
            List<string> lines = Load();
            string entry = key + "=" + value;
            int i = FindKey(lines, section, key);
            if (i >= 0)
            {
                lines[i] = entry;
            }
            else
            {
                int s = FindSection(lines, section);
                if (s < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(entry);
                }
                else
                {
                    // After the section's last line that is not blank.
                    int e = SectionEnd(lines, s);
                    while (e > s + 1 && lines[e - 1].Trim() == "") e--;
                    lines.Insert(e, entry);
                }
            }
            File.WriteAllLines(fileName, lines, Encoding.Default);
        }

        public void WriteInteger(string section, string key, int value)
        {
            WriteString(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void WriteBool(string section, string key, bool value)
        {
            WriteString(section, key, value.ToString());
        }

        public void WriteFloat(string section, string key, float value)
        {
            WriteString(section, key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public void WriteDouble(string section, string key, double value)
        {
            WriteString(section, key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        private List<string> Load()
        {
            if (!File.Exists(fileName)) return new List<string>();
            return new List<string>(File.ReadAllLines(fileName, Encoding.Default));
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (s.StartsWith("[") && s.EndsWith("]") &&
                    string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>The index of the next section's header after line s, or the line count.</summary>
        private static int SectionEnd(List<string> lines, int s)
        {
            int e = s + 1;
            while (e < lines.Count && !lines[e].Trim().StartsWith("[")) e++;
            return e;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int s = FindSection(lines, section);
            if (s < 0) return -1;
            int e = SectionEnd(lines, s);
            for (int i = s + 1; i < e; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq >= 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}

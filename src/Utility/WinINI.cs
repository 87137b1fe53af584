/*
 * Keeps an INI file's lines in memory and edits them in place. A lookup first scans for the
 * section header and then for a key line, stopping at the next line that starts with '['. Section
 * and key names compare case-insensitively, and values are trimmed. Flush does nothing until Open
 * has succeeded and set the path. Each WriteKey then rewrites the whole file as UTF-8 without a
 * byte order mark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Utility
{
    /// <summary>
    /// An INI file of [section] headers and key=value lines. Every write goes to the file at once.
    /// </summary>
    public class WinINI
    {
        string _path;
        List<string> _lines = new List<string>();

        /// <summary>
        /// Reads the file, or creates it when it does not exist yet; false when neither works.
        /// </summary>
        public bool Open(string path)
        {
            try
            {
                // Writing an empty file first lets a missing file open as an empty INI instead of
                // failing the read.
                if (!File.Exists(path)) File.WriteAllText(path, string.Empty);
                _lines = new List<string>(File.ReadAllLines(path, Encoding.UTF8));
            }
            catch (Exception)
            {
                return false;
            }
            _path = path;
            return true;
        }

        public void Flush()
        {
            if (_path != null) File.WriteAllLines(_path, _lines.ToArray(), new UTF8Encoding(false));
        }

        // Index of the [section] header line, or -1.
        private int FindSection(string section)
        {
            for (int i = 0; i < _lines.Count; i++)
            {
                string t = _lines[i].Trim();
                // Substring(1, Length - 2) drops the brackets; e.g. "[ Config ]" becomes "Config"
                // after Trim and matches "config".
                if (t.StartsWith("[") && t.EndsWith("]") && string.Compare(t.Substring(1, t.Length - 2).Trim(), section, true) == 0) return i;
            }
            return -1;
        }

        // Index of the key's line within the section, or -1; end is set to the section's last line + 1.
        private int FindKey(int sec, string key, out int end)
        {
            int found = -1;
            // The loop runs on after a match so that end lands on the next header or the end of
            // the file, where WriteKey inserts a key the section lacks.
            for (end = sec + 1; end < _lines.Count; end++)
            {
                string t = _lines[end].Trim();
                if (t.StartsWith("[")) break;
                int eq = t.IndexOf('=');
                // Only the first matching line counts, and eq > 0 skips lines with no '=' or with
                // an empty name.
                if (found < 0 && eq > 0 && string.Compare(t.Substring(0, eq).Trim(), key, true) == 0) found = end;
            }
            return found;
        }

        public string GetKey(string section, string key, string defaultValue)
        {
            int end, sec = FindSection(section);
            int k = (sec < 0) ? -1 : FindKey(sec, key, out end);
            if (k < 0) return defaultValue;
            string line = _lines[k];
            // The value is everything after the first '='; e.g. "a = b=c" gives "b=c".
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        public int GetInt(string section, string key, int defaultValue)
        {
            int v;
            return int.TryParse(GetKey(section, key, ""), out v) ? v : defaultValue;
        }

        public bool GetBool(string section, string key, bool defaultValue)
        {
            // Only 1/0 or true/false in any case are accepted; anything else, including a missing
            // key (read as ""), gives the default.
            string v = GetKey(section, key, "").ToLower();
            if (v == "1" || v == "true") return true;
            if (v == "0" || v == "false") return false;
            return defaultValue;
        }

        public List<string> GetAllKeyNames(string section)
        {
            List<string> keys = new List<string>();
            int sec = FindSection(section);
            if (sec < 0) return keys;
            for (int i = sec + 1; i < _lines.Count; i++)
            {
                string t = _lines[i].Trim();
                if (t.StartsWith("[")) break;
                int eq = t.IndexOf('=');
                // Lines starting with ';' are comments and are left out of the names.
                if (eq > 0 && !t.StartsWith(";")) keys.Add(t.Substring(0, eq).Trim());
            }
            return keys;
        }

        public void WriteKey(string section, string key, string value)
        {
            int end, sec = FindSection(section);
            if (sec < 0)
            {
                // A missing section is appended at the end of the file, so FindKey then sees it as
                // the last section and the new key goes right below it.
                _lines.Add("[" + section + "]");
                sec = _lines.Count - 1;
            }
            int k = FindKey(sec, key, out end);
            // An existing key keeps its place, but its line is rewritten with the caller's
            // spelling and no spaces around '='.
            if (k >= 0) _lines[k] = key + "=" + value;
            else _lines.Insert(end, key + "=" + value);
            Flush();
        }

        public void WriteInt(string section, string key, int value)
        {
            WriteKey(section, key, value.ToString());
        }

        public void WriteBool(string section, string key, bool value)
        {
            // Stored as 1 or 0, which GetBool reads back.
            WriteKey(section, key, value ? "1" : "0");
        }
    }
}

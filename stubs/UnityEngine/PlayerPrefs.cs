// Stand-in for the Unity engine: PlayerPrefs, kept in memory and written to a file at the end of
// each frame that changed them, on Save and on Application.Quit, so a saved game survives a
// restart. The host sets the file with PlayerPrefs.path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the values in memory and writes them to a plain text file, one line per key holding a
    /// type letter, the escaped key and the escaped value, separated by tabs; Unity instead keeps
    /// PlayerPrefs in a platform store, such as the registry on Windows, and has no path property
    /// or Reload method.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
        static bool dirty;

        /// <summary>The file the values are kept in; setting it loads what the file holds.</summary>
        public static string path
        {
            get { return file; }
            set { file = value; Reload(); }
        }

        /// <summary>Reads the file again, dropping what was not saved.</summary>
        public static void Reload()
        {
            values.Clear();
            dirty = false;
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[1]), raw = Unescape(parts[2]);
                switch (parts[0])
                {
                    case "i": values[key] = int.Parse(raw, CultureInfo.InvariantCulture); break;
                    case "f": values[key] = float.Parse(raw, CultureInfo.InvariantCulture); break;
                    default: values[key] = raw; break;
                }
            }
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (values.Remove(key)) dirty = true; }
        public static void DeleteAll() { values.Clear(); dirty = true; }
        public static void Save() { dirty = true; Flush(); }

        static void Set(string key, object value) { values[key] = value; dirty = true; }

        internal static void Flush()
        {
            if (!dirty) return;
            dirty = false;
            var text = new StringBuilder();
            foreach (var pair in values)
            {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                string raw = pair.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                text.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(raw)).Append('\n');
            }
            string dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(file, text.ToString(), Encoding.UTF8);
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return b.ToString();
        }
    }
}

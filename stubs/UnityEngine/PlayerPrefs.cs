/*
 * Stand-in for Unity's PlayerPrefs (engine host): kept in memory; when `file` is set (the example
 * names it from its setting) the store is read from that file and Save writes it back, one
 * "type<TAB>key<TAB>value" line per key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> store = new Dictionary<string, object>();
        static string path;

        /// <summary>The file the store is loaded from and saved to; setting it loads it.</summary>
        public static string file
        {
            get { return path; }
            set
            {
                path = value;
                store.Clear();
                if (path == null || !File.Exists(path)) return;
                foreach (var line in File.ReadAllLines(path))
                {
                    var p = line.Split('\t');
                    if (p.Length != 3) continue;
                    string key = Uri.UnescapeDataString(p[1]);
                    if (p[0] == "i") store[key] = int.Parse(p[2], CultureInfo.InvariantCulture);
                    if (p[0] == "f") store[key] = float.Parse(p[2], CultureInfo.InvariantCulture);
                    if (p[0] == "s") store[key] = Uri.UnescapeDataString(p[2]);
                }
            }
        }

        public static void Save()
        {
            if (path == null) return;
            File.WriteAllLines(path, store.Select(e =>
                (e.Value is int ? "i" : e.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(e.Key) + "\t" +
                (e.Value is string s ? Uri.EscapeDataString(s) : Convert.ToString(e.Value, CultureInfo.InvariantCulture))));
        }

        static T Get<T>(string key, T defaultValue) { return store.TryGetValue(key, out var v) && v is T t ? t : defaultValue; }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { store[key] = value; }
        public static void SetFloat(string key, float value) { store[key] = value; }
        public static void SetString(string key, string value) { store[key] = value; }
        public static bool HasKey(string key) { return store.ContainsKey(key); }
        public static void DeleteKey(string key) { store.Remove(key); }
    }
}

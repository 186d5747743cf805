// Stand-in for the Unity engine, which can't run here: PlayerPrefs kept in memory, written to a
// file by Save() and read back when the engine starts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        internal static void Load(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string[] entry in File.ReadAllLines(path).Select(line => line.Split('\t', 3)))
            {
                values[entry[1]] = entry[0] switch
                {
                    "int" => int.Parse(entry[2], CultureInfo.InvariantCulture),
                    "float" => float.Parse(entry[2], CultureInfo.InvariantCulture),
                    _ => (object)entry[2],
                };
            }
        }

        public static void Save()
        {
            // Written only when Save is called; Unity also writes PlayerPrefs on quit by itself,
            // which here Program.Run does by calling Save.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllLines(file, values.Select(v =>
                (v.Value is int ? "int" : v.Value is float ? "float" : "string") + "\t" + v.Key + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
        }

        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out object value) && value is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
    }
}

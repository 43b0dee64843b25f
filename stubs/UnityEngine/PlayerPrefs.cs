// Stand-in for the Unity engine (not rebuilt here): saved values, kept in memory. A missing key reads 0 or "".
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}

// Stand-in of the Unity engine: PlayerPrefs, kept in memory (EngineHost.Reset clears it).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary and are lost when the process ends, unlike Unity's
        /// PlayerPrefs, which persist between runs.
        /// </summary>
        private static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            object v;
            return s_values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            s_values[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            object v;
            return s_values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            s_values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return s_values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            s_values.Clear();
        }
    }
}

// Stand-in for UnityEngine.PlayerPrefs (Unity 5.5/5.6 engine core): preferences kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Named int, float and string preferences, kept for the run (Save writes nothing).
    /// </summary>
    public class PlayerPrefs
    {
        private static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static bool HasKey(string key)
        {
            return _values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            _values.Remove(key);
        }

        public static void DeleteAll()
        {
            _values.Clear();
        }

        /// <summary>
        /// Unity writes the preferences to disk here, but this stub keeps them only in memory, so
        /// nothing survives the process.
        /// </summary>
        public static void Save()
        {
        }

        public static void SetInt(string key, int value)
        {
            _values[key] = value;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return _values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            _values[key] = value;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object value;
            return _values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            _values[key] = value;
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            return _values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }
    }
}

/*
 * Uses reflection to save to Unity PlayerPrefs the public properties of any object that carry
 * PlayerPrefsValueAttribute, and to load them back. Fill and Save walk the same property list and
 * build the same key: the target's full type name, a colon, then the attribute key. Values written
 * by Save are therefore found by Fill for an object of the same type. Values are read from or
 * written to PlayerPrefs only for float, string, int and bool properties, with bool kept as an int
 * of 1 or 0. The attribute's default value is used when a key is absent.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Utils.Prefs
{
    /// <summary>
    /// PlayerPrefs helper
    /// </summary>
    public class PlayerPrefsUtils
    {
        /// <summary>
        /// For example, an attribute key of Volume on an instance of Game.Settings gives
        /// Game.Settings:Volume, so two types with the same full name and key share one stored
        /// value.
        /// </summary>
        public static string GetKey(object target, string attributeKey)
        {
            var classNome = target.GetType().FullName;
            return classNome + ":" + attributeKey;
        }


        /// <summary>
        /// Fills object with data from PlayerPrefs
        /// </summary>
        /// <param name="target">target object</param>
        public static void Fill(object target)
        {
            // Without binding flags, GetProperties returns only public properties, so private
            // properties are ignored even when marked.
            PropertyInfo[] propertiesInfo = target.GetType().GetProperties();

            for (int i = 0, n = propertiesInfo.Length; i < n; i++)
            {
                PropertyInfo property = propertiesInfo[i];

                var attr =
                (PlayerPrefsValueAttribute)property.GetCustomAttributes(typeof(PlayerPrefsValueAttribute), false).FirstOrDefault();

                // Unmarked properties are left untouched.
                if (attr == null) continue;

                object loadedValue = null;

                var key = GetKey(target, attr.Key);

                // The default is unboxed to the property's exact type, so the attribute's
                // defaultValue must be boxed as that type, for example 1f for a float property
                // rather than 1.
                if (property.PropertyType == typeof (float))
                    loadedValue = PlayerPrefs.GetFloat(key, (float) attr.DefaultValue);
                else
                if (property.PropertyType == typeof (string))
                    loadedValue = PlayerPrefs.GetString(key, (string)attr.DefaultValue);
                else
                if (property.PropertyType == typeof (int))
                    loadedValue = PlayerPrefs.GetInt(key, (int) attr.DefaultValue);
                else
                if (property.PropertyType == typeof(bool))
                    loadedValue = PlayerPrefsGetBool(key, (bool)attr.DefaultValue);
                    
                property.SetValue(target, loadedValue, null);
            }
        }

        /// <summary>
        /// Saves object to PlayerPrefs
        /// </summary>
        /// <param name="target"></param>
        public static void Save(object target)
        {
            PropertyInfo[] propertiesInfo = target.GetType().GetProperties();

            for (int i = 0, n = propertiesInfo.Length; i < n; i++)
            {
                PropertyInfo property = propertiesInfo[i];

                var attr =
                    (PlayerPrefsValueAttribute)property.GetCustomAttributes(typeof(PlayerPrefsValueAttribute), false).FirstOrDefault();

                if (attr == null) continue;

                var key = GetKey(target, attr.Key);

                // PlayerPrefs has no bool setter, so a bool is stored as an int, 1 for true and 0
                // for false, which PlayerPrefsGetBool reads back.
                if (property.PropertyType == typeof(float))
                    PlayerPrefs.SetFloat(key, (float)property.GetValue(target, null));
                else if (property.PropertyType == typeof(string))
                    PlayerPrefs.SetString(key, (string)property.GetValue(target, null));
                else if (property.PropertyType == typeof(int))
                    PlayerPrefs.SetInt(key, (int)property.GetValue(target, null));
                else if (property.PropertyType == typeof(bool))
                    PlayerPrefs.SetInt(key, (bool) property.GetValue(target, null) ? 1 : 0);
            }
            // Writes the pending PlayerPrefs changes to disk once, after every marked property has
            // been set.
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Removes all PlayerPrefs
        /// </summary>
        /// <param name="target"></param>
        public static void Reset(object target)
        {
            // Deletes every PlayerPrefs key, including keys that were not written for target.
            PlayerPrefs.DeleteAll();
        }

        private static bool PlayerPrefsGetBool(string key, bool defaultValue)
        {
            // HasKey is checked first because GetInt alone returns 0, that is false, for a missing
            // key instead of the given default; any nonzero stored int reads as true.
            return PlayerPrefs.HasKey(key)
                ? PlayerPrefs.GetInt(key) != 0
                : defaultValue;
        }
    }

    /// <summary>
    /// Attribute for class property for PlayerPrefs
    /// </summary>
    /// <param name="key">PlayerPrefs unique key</param>
    /// <param name="defaultValue">Default value</param>
    [System.AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field)]
    public class PlayerPrefsValueAttribute : System.Attribute
    {
        /// <summary>
        /// PlayerPrefs unique key
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Default value
        /// </summary>
        public object DefaultValue { get; private set; }


        /// <summary>
        /// Attribute for class property for PlayerPrefs
        /// </summary>
        /// <param name="key">PlayerPrefs unique key</param>
        /// <param name="defaultValue">Default value</param>
        public PlayerPrefsValueAttribute(string key, object defaultValue = null)
        {
            Key = key;
            DefaultValue = defaultValue;
        }
    }
}

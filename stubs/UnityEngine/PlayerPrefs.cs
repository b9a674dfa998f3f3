// A plain stand-in for the Unity engine's PlayerPrefs, not the engine: kept in memory only.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory, unlike Unity, which saves them to disk.
        /// </summary>
        internal static readonly Dictionary<string, int> Ints = new Dictionary<string, int>();
        internal static readonly Dictionary<string, string> Strings = new Dictionary<string, string>();

        public static int GetInt(string key)
        {
            return Ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Ints[key] = value;
        }

        public static string GetString(string key)
        {
            return Strings.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Strings[key] = value;
        }
    }
}

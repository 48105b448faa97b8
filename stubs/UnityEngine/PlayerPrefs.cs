// Stand-in for Unity's PlayerPrefs: strings by key, kept in one file under
// Application.persistentDataPath, read at first use and written by Save.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> data;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

        static Dictionary<string, string> Data
        {
            get
            {
                if (data == null)
                {
                    data = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                }
                return data;
            }
        }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue)
        {
            return Data.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value) { Data[key] = value; }

        public static void DeleteAll() { Data.Clear(); }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));
        }

        /// <summary>Drops what was read, so that the next use reads the file again, as a new launch does.</summary>
        internal static void Forget() { data = null; }
    }
}

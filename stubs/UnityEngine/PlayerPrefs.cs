// Stand-in of the Unity engine: saved ints, read from a file on first use and written by Save().
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>The file the prefs are kept in between starts.</summary>
        public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "unity-stand-in", "playerprefs.txt");
        static Dictionary<string, int> keys;

        static Dictionary<string, int> Keys()
        {
            if (keys != null) return keys;
            keys = new Dictionary<string, int>();
            if (File.Exists(path))
                foreach (var line in File.ReadAllLines(path))
                {
                    int at = line.LastIndexOf('=');
                    if (at > 0 && int.TryParse(line.Substring(at + 1), out int value)) keys[line.Substring(0, at)] = value;
                }
            return keys;
        }

        public static int GetInt(string key) => Keys().TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => Keys()[key] = value;

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, Keys().Select(k => k.Key + "=" + k.Value));
        }

        /// <summary>Forgets what is in memory, so the next read comes from the file, as after a restart.</summary>
        internal static void Unload() => keys = null;
    }
}

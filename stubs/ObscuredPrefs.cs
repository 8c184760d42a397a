// Stand-in for the anti-cheat prefs library: values kept as plain "key=value" lines, with no
// encryption, in the file named by PREFS_FILE, else prefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        public static int GetInt(string key)
        {
            string value = Get(key);
            return value == null ? 0 : int.Parse(value, CultureInfo.InvariantCulture);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key)
        {
            string value = Get(key);
            return value == null ? 0 : float.Parse(value, CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        static string FilePath()
        {
            return Environment.GetEnvironmentVariable("PREFS_FILE") ?? "prefs.txt";
        }

        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> prefs = new Dictionary<string, string>();
            if (File.Exists(FilePath()))
            {
                foreach (string line in File.ReadAllLines(FilePath()))
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0)
                    {
                        prefs[line.Substring(0, equals)] = line.Substring(equals + 1);
                    }
                }
            }
            return prefs;
        }

        // A missing key reads null, which the getters turn into 0.
        static string Get(string key)
        {
            string value;
            Read().TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// Each set reads the whole file, changes one key and writes every line back at once. The
        /// library instead stores its values through Unity's PlayerPrefs.
        /// </summary>
        static void Set(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pref in prefs)
            {
                lines.Add(pref.Key + "=" + pref.Value);
            }
            File.WriteAllLines(FilePath(), lines);
        }
    }
}

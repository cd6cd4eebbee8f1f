// Stand-in for UnityEngine.PlayerPrefs: whole numbers in memory, which the text-mode player loads
// from and saves to a file of "key=value" lines.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Only ints are held here. Unity's PlayerPrefs also stores floats and strings and keeps
        /// them between runs on its own, while here values reach a file only through Load and Save.
        /// </summary>
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        internal static void Load(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            foreach (var line in File.ReadAllLines(path))
            {
                var at = line.LastIndexOf('=');
                if (at > 0 && int.TryParse(line.Substring(at + 1), out var value))
                {
                    values[line.Substring(0, at)] = value;
                }
            }
        }

        internal static void Save(string path)
        {
            File.WriteAllLines(path, values.OrderBy(p => p.Key, System.StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
        }
    }
}

// Stand-in for UnityEngine.Resources: prefabs are layouts (Resources/<path>.layout) and sprite
// sheets list their sprites' names (Resources/<path>.sheet), found without regard to letter case.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static Dictionary<string, string> files;

        internal static string Find(string folder, string path, string extension)
        {
            var root = Path.Combine(AppContext.BaseDirectory, folder);
            if (files == null)
            {
                files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            }
            if (!files.ContainsKey(folder) && Directory.Exists(root))
            {
                files[folder] = root;
                foreach (var file in Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories))
                {
                    files[folder + "/" + Path.GetRelativePath(root, file).Replace('\\', '/')] = file;
                }
            }
            return files.TryGetValue(folder + "/" + path + extension, out var found) ? found : null;
        }

        public static Object Load(string path)
        {
            var file = Find("Resources", path, ".layout");
            if (file == null)
            {
                return null;
            }
            var layout = Layout.Read(file);
            return new GameObject(layout.Root, false) { layout = layout };
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            var file = Find("Resources", path, ".sheet");
            if (file == null || typeof(T) != typeof(Sprite))
            {
                return new T[0];
            }
            return File.ReadAllLines(file)
                .Select(line => line.Trim())
                .Where(line => line.Length > 0)
                .Select(line => (T)(Object)new Sprite(line))
                .ToArray();
        }
    }
}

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
        // Every file under an indexed folder, by "folder/relative/path.ext" in any letter case.
        static readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static readonly HashSet<string> indexedFolders = new HashSet<string>();

        internal static string Find(string folder, string path, string extension)
        {
            var root = Path.Combine(AppContext.BaseDirectory, folder);
            if (indexedFolders.Add(folder) && Directory.Exists(root))
            {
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
            // Only sprites can come from a sheet here, and any other T gives an empty array. Unity
            // returns every asset of that type at the path.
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

// The stand-in's own file format in place of Unity's scenes and prefabs: one object a line, two
// spaces of indent a level, "#" starts a comment. After the name: "-" (starts inactive), component
// type names, field=value (a public field or property of the object's component that has it),
// onClick=Object.Method (a persistent listener on its Button) and Trigger>Event,... (a clip).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    internal sealed class Layout
    {
        internal sealed class Line
        {
            public int number;
            public int depth;
            public string name;
            public bool inactive;
            public readonly List<string> types = new List<string>();
            public readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            public readonly List<KeyValuePair<string, string[]>> clips = new List<KeyValuePair<string, string[]>>();
        }

        // The game's scripts, loaded by name as Unity loads its script assembly.
        internal static string ScriptAssembly = "Program";

        readonly string file;
        readonly List<Line> lines = new List<Line>();

        Layout(string file)
        {
            this.file = file;
        }

        internal string Root
        {
            get { return lines[0].name; }
        }

        internal static Layout Read(string file)
        {
            var layout = new Layout(file);
            var number = 0;
            foreach (var raw in File.ReadAllLines(file))
            {
                number++;
                var text = raw.Split('#')[0].TrimEnd();
                if (text.Trim().Length == 0)
                {
                    continue;
                }
                var indent = text.Length - text.TrimStart(' ').Length;
                var tokens = text.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var line = new Line { number = number, depth = indent / 2, name = tokens[0] };
                foreach (var token in tokens.Skip(1))
                {
                    var equals = token.IndexOf('=');
                    var arrow = token.IndexOf('>');
                    if (token == "-")
                    {
                        line.inactive = true;
                    }
                    else if (equals > 0)
                    {
                        line.fields.Add(new KeyValuePair<string, string>(token.Substring(0, equals), token.Substring(equals + 1)));
                    }
                    else if (arrow > 0)
                    {
                        line.clips.Add(new KeyValuePair<string, string[]>(token.Substring(0, arrow), token.Substring(arrow + 1).Split(',')));
                    }
                    else
                    {
                        line.types.Add(token);
                    }
                }
                layout.lines.Add(line);
            }
            return layout;
        }

        // Builds every root of the layout (a scene has several, a prefab one) and returns the first.
        internal static GameObject Build(Layout layout, bool live, string rootName)
        {
            var built = new List<KeyValuePair<Line, GameObject>>();
            var byName = new Dictionary<string, GameObject>();
            var parents = new List<GameObject>();
            Engine.BeginBuild();
            try
            {
                foreach (var line in layout.lines)
                {
                    if (line.depth > parents.Count)
                    {
                        throw layout.Error(line, "indented deeper than its parent");
                    }
                    var go = new GameObject(line.name, live);
                    parents.RemoveRange(line.depth, parents.Count - line.depth);
                    if (line.depth > 0)
                    {
                        go.transform.SetParent(parents[line.depth - 1].transform, false);
                    }
                    parents.Add(go);
                    if (line.inactive)
                    {
                        go.SetActive(false);
                    }
                    foreach (var type in line.types)
                    {
                        go.AddComponent(layout.ComponentType(line, type), false);
                    }
                    foreach (var clip in line.clips)
                    {
                        var animator = go.GetComponent<Animator>() ?? (Animator)go.AddComponent(typeof(Animator), false);
                        animator.clips[clip.Key] = clip.Value;
                    }
                    // References in a layout go by name, so when two objects share a name every
                    // reference gets the first one built. Unity keeps a reference to one
                    // particular object.
                    if (!byName.ContainsKey(line.name))
                    {
                        byName[line.name] = go;
                    }
                    built.Add(new KeyValuePair<Line, GameObject>(line, go));
                }
                foreach (var pair in built)
                {
                    foreach (var field in pair.Key.fields)
                    {
                        layout.Assign(pair.Key, pair.Value, field.Key, field.Value, byName);
                    }
                }
            }
            finally
            {
                foreach (var pair in built)
                {
                    if (pair.Key.depth == 0)
                    {
                        Engine.EndBuild(pair.Value);
                    }
                }
            }
            var first = built[0].Value;
            first.name = rootName ?? first.name;
            return first;
        }

        Exception Error(Line line, string message)
        {
            return new FormatException(file + ":" + line.number + ": " + line.name + ": " + message);
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        Type ComponentType(Line line, string name)
        {
            if (!types.TryGetValue(name, out var type))
            {
                type = typeof(Layout).Assembly.GetTypes().Concat(Assembly.Load(ScriptAssembly).GetTypes())
                    .FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
                types[name] = type;
            }
            return type ?? throw Error(line, "no component type " + name);
        }

        void Assign(Line line, GameObject go, string key, string value, Dictionary<string, GameObject> byName)
        {
            if (key == "onClick")
            {
                var dot = value.LastIndexOf('.');
                var target = Named(line, value.Substring(0, dot), byName);
                var method = value.Substring(dot + 1);
                var button = go.GetComponent<Button>() ?? throw Error(line, "onClick without a Button");
                button.onClick.AddListener(() => CallPersistent(target, method));
                return;
            }
            // Unity's serialized data belongs to one component and covers private [SerializeField]
            // fields but not properties. Here a key goes to the first component, in the order they
            // were added, that has a public field or a writable property of that name.
            foreach (var component in go.components)
            {
                var type = component.GetType();
                var field = type.GetField(key, BindingFlags.Instance | BindingFlags.Public);
                if (field != null)
                {
                    field.SetValue(component, Convert(line, value, field.FieldType, byName));
                    return;
                }
                var property = type.GetProperty(key, BindingFlags.Instance | BindingFlags.Public);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(component, Convert(line, value, property.PropertyType, byName));
                    return;
                }
            }
            throw Error(line, "no component has " + key);
        }

        // What the Inspector's On Click list does: the public method of the object's component.
        static void CallPersistent(GameObject target, string method)
        {
            foreach (var component in target.components.ToList())
            {
                // A persistent entry in Unity's On Click list names one particular component and
                // can pass one argument. Here the method must be public and take no parameters,
                // and it runs on the first component that has one by that name.
                var found = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
                if (found != null)
                {
                    found.Invoke(component, null);
                    return;
                }
            }
            throw new MissingMethodException(target.name, method);
        }

        GameObject Named(Line line, string name, Dictionary<string, GameObject> byName)
        {
            return byName.TryGetValue(name, out var go) ? go : throw Error(line, "no object " + name + " in the layout");
        }

        object Convert(Line line, string value, Type type, Dictionary<string, GameObject> byName)
        {
            if (type.IsArray)
            {
                var parts = value.Split(',');
                var array = Array.CreateInstance(type.GetElementType(), parts.Length);
                for (int i = 0; i < parts.Length; i++)
                {
                    array.SetValue(parts[i].Length == 0 ? null : Convert(line, parts[i], type.GetElementType(), byName), i);
                }
                return array;
            }
            if (type == typeof(GameObject))
            {
                return Named(line, value, byName);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return Named(line, value, byName).GetComponent(type) ?? throw Error(line, value + " has no " + type.Name);
            }
            if (type == typeof(Sprite))
            {
                // A sprite reference becomes a blank sprite that carries the written name and is
                // not looked up in any sheet. In Unity it points to an existing sprite asset.
                return new Sprite(value);
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, value);
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        internal static void Scene(string name)
        {
            var file = Resources.Find("Scenes", name, ".layout") ?? throw new FileNotFoundException("no scene " + name);
            Build(Read(file), true, null);
        }
    }
}

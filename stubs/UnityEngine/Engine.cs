// The stand-in engine's loop, in place of Unity's player: the running objects, frames of 1/60 s
// (Start, Update, coroutines, Invoke, clips, tweens, then destroys and a scene load), messages sent
// by reflection, and the taps, pauses and tree that the text-mode player asks for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    internal static class Engine
    {
        /// <summary>
        /// Game time advances by exactly 1/60 s per frame here, unlike Unity, where frame length
        /// varies.
        /// </summary>
        internal const float FrameTime = 1f / 60f;
        const double Epsilon = 1e-4;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static double now;
        static int frame;
        static long serial;
        static int building;

        static readonly List<Object> destroyQueue = new List<Object>();
        static string sceneToLoad;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Call> invokes = new List<Call>();

        sealed class Routine
        {
            public MonoBehaviour owner;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public int resumeFrame;
            public double resumeTime;
        }

        sealed class Call
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
        }

        internal static long NextSerial()
        {
            return ++serial;
        }

        internal static void Print(string line)
        {
            Console.WriteLine(line);
        }

        internal static void Report(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            var at = (e.StackTrace ?? string.Empty).Split('\n').FirstOrDefault()?.Trim();
            Print(e.GetType().Name + ": " + e.Message + (string.IsNullOrEmpty(at) ? string.Empty : " (" + at + ")"));
        }

        // ---- the frame ----

        internal static bool Pending
        {
            get
            {
                return routines.Count > 0 || invokes.Count > 0 || Animator.Pending || DG.Tweening.Tweener.Pending
                    || destroyQueue.Count > 0 || sceneToLoad != null || Behaviours().Any(b => !b.started);
            }
        }

        internal static void Frame()
        {
            frame++;
            now += FrameTime;

            foreach (var behaviour in Behaviours())
            {
                if (!behaviour.started && Alive(behaviour) && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (var behaviour in Behaviours())
            {
                if (behaviour.started && Alive(behaviour) && behaviour.gameObject.activeInHierarchy)
                {
                    Send(behaviour, "Update");
                }
            }

            foreach (var routine in routines.ToList())
            {
                // A routine stops here only when its owner is destroyed; Unity also stops a
                // MonoBehaviour's coroutines when its GameObject is deactivated.
                if (!Alive(routine.owner))
                {
                    routines.Remove(routine);
                }
                else if (frame >= routine.resumeFrame && Due(routine.resumeTime))
                {
                    routines.Remove(routine);
                    Step(routine);
                }
            }

            foreach (var call in invokes.OrderBy(c => c.due).ToList())
            {
                if (!Alive(call.owner))
                {
                    invokes.Remove(call);
                }
                else if (Due(call.due))
                {
                    invokes.Remove(call);
                    Send(call.owner, call.method);
                }
            }

            Animator.Tick();
            DG.Tweening.Tweener.Tick();
            EndOfFrame();
        }

        // Whether a time is reached, allowing for the rounding of the summed frame times.
        internal static bool Due(double time)
        {
            return now >= time - Epsilon;
        }

        static void EndOfFrame()
        {
            while (destroyQueue.Count > 0)
            {
                var queued = destroyQueue.ToList();
                destroyQueue.Clear();
                foreach (var obj in queued)
                {
                    DestroyNow(obj);
                }
            }
            if (sceneToLoad != null)
            {
                var scene = sceneToLoad;
                sceneToLoad = null;
                foreach (var root in roots.ToList())
                {
                    if (!root.kept)
                    {
                        DestroyNow(root);
                    }
                }
                try
                {
                    Layout.Scene(scene);
                    Print("== " + scene);
                }
                catch (Exception e)
                {
                    Report(e);
                }
            }
        }

        internal static void LoadScene(string name)
        {
            sceneToLoad = name;
        }

        static bool Alive(Component component)
        {
            return !component.destroyed && !component.gameObject.destroyed;
        }

        // ---- objects ----

        // Depth first over the running objects, the inactive ones too unless activeOnly.
        internal static IEnumerable<GameObject> All(bool activeOnly)
        {
            var stack = new Stack<GameObject>(roots.AsEnumerable().Reverse());
            while (stack.Count > 0)
            {
                var go = stack.Pop();
                if (go.destroyed || (activeOnly && !go.activeSelf))
                {
                    continue;
                }
                yield return go;
                for (int i = go.transform.children.Count - 1; i >= 0; i--)
                {
                    stack.Push(go.transform.children[i].gameObject);
                }
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return All(true).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void BeginBuild()
        {
            building++;
        }

        internal static void EndBuild(GameObject root)
        {
            building--;
            Wake(root);
        }

        // Sends Awake (and plays Entry clips) on what has just become active for the first time.
        internal static void Wake(GameObject go)
        {
            if (building > 0 || !go.live || go.destroyed || !go.activeInHierarchy)
            {
                return;
            }
            foreach (var component in go.components.ToList())
            {
                if (!component.awake)
                {
                    component.awake = true;
                    // Only Awake is sent here; Unity also sends OnEnable right after Awake to each
                    // enabled behaviour.
                    component.OnWake();
                }
            }
            foreach (var child in go.transform.children.ToList())
            {
                if (child.gameObject.activeSelf)
                {
                    Wake(child.gameObject);
                }
            }
        }

        internal static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null))
            {
                destroyQueue.Add(obj);
            }
        }

        /// <summary>
        /// Destroying sends no OnDisable or OnDestroy here, unlike Unity, which sends OnDestroy to
        /// each MonoBehaviour of a destroyed object.
        /// </summary>
        static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                if (go.transform.parent != null)
                {
                    go.transform.parent.children.Remove(go.transform);
                }
                roots.Remove(go);
                MarkDestroyed(go);
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (var component in go.components)
            {
                component.destroyed = true;
            }
            foreach (var child in go.transform.children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        internal static void Keep(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            while (go.transform.parent != null)
            {
                go = go.transform.parent.gameObject;
            }
            go.kept = true;
        }

        internal static Object Instantiate(Object original)
        {
            var prefab = original as GameObject;
            if (prefab?.layout == null)
            {
                // Unity's Instantiate copies any Object, including scene objects and components;
                // here only a GameObject built from a prefab layout can be copied, and anything
                // else throws.
                throw new NotSupportedException("the stand-in instantiates prefab layouts only");
            }
            return Layout.Build(prefab.layout, true, prefab.name + "(Clone)");
        }

        // ---- messages, coroutines, Invoke ----

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, int argumentCount)
        {
            var key = (type, name, argumentCount);
            if (!methods.TryGetValue(key, out var found))
            {
                for (var t = type; t != null && found == null; t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argumentCount);
                }
                methods[key] = found;
            }
            return found;
        }

        // Calls the method if the behaviour has it, as Unity sends its messages.
        internal static void Send(MonoBehaviour behaviour, string name, params object[] args)
        {
            var method = FindMethod(behaviour.GetType(), name, args.Length);
            if (method == null || !Alive(behaviour))
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, args);
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner };
            r.stack.Push(routine);
            Step(r);
        }

        // Runs the routine to its next yield and files it until it is due.
        static void Step(Routine r)
        {
            while (r.stack.Count > 0)
            {
                var top = r.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(e);
                    return;
                }
                if (!moved)
                {
                    r.stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    r.stack.Push(nested);
                    continue;
                }
                r.resumeFrame = frame + 1;
                // Only WaitForSeconds and nested IEnumerators are honoured here; any other yielded
                // value, such as WaitForEndOfFrame or WaitUntil, just waits one frame, unlike
                // Unity.
                r.resumeTime = top.Current is WaitForSeconds wait ? now + wait.seconds : now;
                routines.Add(r);
                return;
            }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time)
        {
            invokes.Add(new Call { owner = owner, method = method, due = now + time });
        }

        // ---- what the text-mode player does ----

        internal static void Pause(bool paused)
        {
            foreach (var behaviour in Behaviours())
            {
                Send(behaviour, "OnApplicationPause", paused);
            }
        }

        internal static void Tap(string name)
        {
            // A tap goes to the most recently created active object with that name, not to
            // whatever a raycast from the pointer would hit as in Unity.
            var target = All(true).Where(go => go.name == name && go.activeInHierarchy).OrderBy(go => go.serial).LastOrDefault();
            if (target == null)
            {
                Print("no active object " + name);
                return;
            }
            try
            {
                foreach (var type in new[] { EventTriggerType.PointerDown, EventTriggerType.PointerUp, EventTriggerType.PointerClick })
                {
                    foreach (var trigger in target.components.OfType<EventTrigger>().ToList())
                    {
                        foreach (var entry in trigger.triggers.Where(e => e.eventID == type).ToList())
                        {
                            entry.callback.Invoke(new BaseEventData());
                        }
                    }
                }
                target.GetComponent<Button>()?.onClick.Invoke();
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        internal static void Look()
        {
            foreach (var root in roots.ToList())
            {
                Look(root, 0);
            }
        }

        static void Look(GameObject go, int depth)
        {
            if (!go.activeSelf)
            {
                return;
            }
            var line = new string(' ', depth * 2) + go.name;
            var text = go.GetComponent<TMPro.TMP_Text>();
            if (text != null)
            {
                line += " \"" + (text.text ?? string.Empty).Replace("\n", "\\n") + "\"";
            }
            var sprite = go.GetComponent<SpriteRenderer>()?.sprite ?? go.GetComponent<Image>()?.sprite;
            if (sprite != null)
            {
                line += " [" + sprite.name + "]";
            }
            Print(line);
            foreach (var child in go.transform.children)
            {
                Look(child.gameObject, depth + 1);
            }
        }
    }
}

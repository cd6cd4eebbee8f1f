// Stand-in for UnityEngine.GameObject: components, active state, Find among the running objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly long serial;
        // A prefab from Resources.Load is not part of the running world: nothing on it runs.
        internal readonly bool live;
        internal Layout layout;
        internal bool kept;
        bool active = true;

        public Transform transform { get; }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool live)
        {
            this.name = name;
            this.live = live;
            serial = Engine.NextSerial();
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            if (live)
            {
                Engine.roots.Add(this);
            }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Deactivating here only clears the flag. Unity also calls OnDisable on the object's
        /// enabled scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                Engine.Wake(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T), true);
        }

        internal Component AddComponent(Type type, bool wake)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (wake)
            {
                Engine.Wake(this);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        internal Component GetComponent(Type type)
        {
            foreach (var component in components)
            {
                if (type.IsInstanceOfType(component) && !component.destroyed)
                {
                    return component;
                }
            }
            return null;
        }

        public static GameObject Find(string name)
        {
            foreach (var go in Engine.All(true))
            {
                if (go.name == name)
                {
                    return go;
                }
            }
            return null;
        }
    }
}

// Stand-in for the Unity engine: objects, game objects and components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            // Destroys at once; Unity marks the object and destroys it after the current frame's
            // updates.
            if (!(obj is null)) obj.OnDestroy();
        }

        internal virtual void OnDestroy()
        {
            destroyed = true;
        }

        /// <summary>An active clone: each component a new instance with the original's fields.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.active = false;
            foreach (Component c in original.components)
            {
                // The clone keeps its own new Transform, so the original's rotation is not copied,
                // as Unity would copy it.
                if (c is Transform) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType());
                for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(copy, f.GetValue(c));
                clone.Attach(copy);
            }
            clone.SetActive(true);
            return clone;
        }

        static bool IsNull(Object o) => o is null || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !IsNull(o);

        public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;

        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
            if (value)
                foreach (Component c in components.ToArray())
                    (c as MonoBehaviour)?.RunAwake();
        }

        /// <summary>The active object of that name; one is made where no object has the name.</summary>
        public static GameObject Find(string name)
        {
            bool exists = false;
            foreach (GameObject go in Host.objects)
            {
                if (go.name != name) continue;
                if (go.active) return go;
                exists = true;
            }
            // Unity returns null in both cases and never makes an object.
            return exists ? null : new GameObject(name);
        }

        public T GetComponent<T>() where T : Component, new()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            // Adds a missing component; Unity's GetComponent returns null instead.
            return AddComponent<T>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            if (active) (c as MonoBehaviour)?.RunAwake();
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        internal override void OnDestroy()
        {
            base.OnDestroy();
            foreach (Component c in components) c.destroyed = true;
            Host.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component, new() => gameObject.GetComponent<T>();

        internal override void OnDestroy()
        {
            base.OnDestroy();
            gameObject.components.Remove(this);
        }
    }

    public class Transform : Component
    {
        public Quaternion rotation = Quaternion.identity;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>A script: Awake on first activation, Start before its first Update, Update each frame.</summary>
    public class MonoBehaviour : Behaviour
    {
        bool awoken;
        internal bool started;

        internal void RunAwake()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake");
        }

        internal void Call(string method)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    try { m.Invoke(this, null); }
                    catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                    return;
                }
            }
        }
    }
}

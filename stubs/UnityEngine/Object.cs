// Stand-in for Unity (UnityEngine): objects, components and scripts, with Unity's fake-null after Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int ids;
        internal readonly int id = ++ids;
        internal bool destroyed;
        string _name;
        public virtual string name { get => _name; set => _name = value; }

        static bool IsNull(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object u ? this == u : o is null && IsNull(this);
        public override int GetHashCode() => id;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        /// <summary>Removes the object at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.DestroyLater(obj, 0f);
        /// <summary>Removes the object after t seconds of scaled time; the earliest time asked for stands.</summary>
        public static void Destroy(Object obj, float t) => Engine.DestroyLater(obj, t);

        /// <summary>Copies a GameObject with its children and components into the running scene at that pose.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)(Object)Engine.Clone((GameObject)(Object)original, position, rotation);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal Transform _transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool inScene;

        public GameObject(string name)
        {
            this.name = name;
            _transform = new Transform { gameObject = this };
            components.Add(_transform);
            Engine.Register(this);
        }

        public Transform transform => _transform;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (_transform._parent is null || _transform._parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            var subtree = Subtree().Select(g => (g, g.activeInHierarchy)).ToList();
            active = value;
            foreach (var (g, was) in subtree)
                if (g.activeInHierarchy != was) Engine.ActiveChanged(g, !was);
        }

        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (Transform c in _transform.children.ToArray())
                foreach (GameObject g in c.gameObject.Subtree()) yield return g;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes<RequireComponent>(true))
                if (GetComponent(req.type) == null) AddComponent(req.type);
            if (typeof(RectTransform).IsAssignableFrom(type))
                return _transform as RectTransform ?? ReplaceTransform();
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour m && inScene && activeInHierarchy) Engine.Activate(m);
            return c;
        }

        RectTransform ReplaceTransform()
        {
            Transform old = _transform;
            var rect = new RectTransform { gameObject = this, localPos = old.localPos, localRot = old.localRot, _parent = old._parent };
            rect.children.AddRange(old.children);
            foreach (Transform c in rect.children) c._parent = rect;
            if (old._parent is not null) old._parent.children[old._parent.children.IndexOf(old)] = rect;
            components[0] = _transform = rect;
            return rect;
        }

        /// <summary>The first active object in the running scene with that tag, else null.</summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (this is MonoBehaviour m && m.awoken && gameObject.inScene && gameObject.activeInHierarchy)
                    Engine.Send(m, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Send(this, methodName));
        public static void print(object message) => Debug.Log(message);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int resumeFrame;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TextAreaAttribute : Attribute { }
}

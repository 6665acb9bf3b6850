// Stand-in for the Unity engine's scene objects: Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform and RectTransform. Objects live in one scene list; MonoBehaviours get
// Awake when they first stand in an active hierarchy, Start before their first Update, and Update
// on each frame that Host.RunFrame runs. No rendering, physics or layout.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_destroyed;

        public string name { get; set; }

        /// <summary>As in Unity, a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.m_destroyed;
            bool bNull = ReferenceEquals(b, null) || b.m_destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Destruction takes effect at once in this stub. Unity delays the actual destruction until
        /// after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null)
                return;
            GameObject go = obj as GameObject;
            if (go != null)
                go.DestroyTree();
            else
                obj.m_destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> s_scene = new List<GameObject>();

        bool m_active = true;
        readonly Transform m_transform;
        internal readonly List<Component> m_components = new List<Component>();

        public string tag = "Untagged";

        public GameObject(string _name)
        {
            name = _name;
            // Unity gives objects outside UI a plain Transform, not a RectTransform.
            m_transform = new RectTransform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            s_scene.Add(this);
        }

        public Transform transform { get { return m_transform; } }
        public bool activeSelf { get { return m_active; } }

        public bool activeInHierarchy
        {
            get { return m_active && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool _value)
        {
            m_active = _value;
            if (_value && activeInHierarchy)
                AwakeTree();
        }

        internal void SetActiveNoAwake(bool _value) { m_active = _value; }

        public T GetComponent<T>() where T : class
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type _type)
        {
            foreach (Component c in m_components)
                if (_type.IsInstanceOfType(c) && !c.m_destroyed)
                    return c;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = (T)AddComponentNoAwake(typeof(T));
            if (activeInHierarchy)
                c.CallAwake();
            return c;
        }

        internal Component AddComponentNoAwake(Type _type)
        {
            Component c = (Component)Activator.CreateInstance(_type);
            c.m_gameObject = this;
            c.name = name;
            m_components.Add(c);
            return c;
        }

        internal void AwakeTree()
        {
            foreach (Component c in m_components.ToArray())
                c.CallAwake();
            foreach (Transform child in m_transform.m_children.ToArray())
                if (child.gameObject.activeSelf)
                    child.gameObject.AwakeTree();
        }

        internal void DestroyTree()
        {
            foreach (Transform child in m_transform.m_children.ToArray())
                child.gameObject.DestroyTree();
            m_destroyed = true;
            foreach (Component c in m_components)
                c.m_destroyed = true;
            if (m_transform.m_parent != null)
                m_transform.m_parent.m_children.Remove(m_transform);
            s_scene.Remove(this);
        }

        public static GameObject Find(string _name)
        {
            foreach (GameObject go in s_scene)
                if (go.name == _name && go.activeInHierarchy)
                    return go;
            return null;
        }

        /// <summary>
        /// In this stub, a tag that is not defined gives null. Unity throws instead.
        /// </summary>
        public static GameObject FindWithTag(string _tag)
        {
            foreach (GameObject go in s_scene)
                if (go.tag == _tag && go.activeInHierarchy)
                    return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject.transform; } }
        public T GetComponent<T>() where T : class { return m_gameObject.GetComponent<T>(); }

        internal virtual void CallAwake() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();

        bool m_awoken;
        internal bool m_started;

        internal override void CallAwake()
        {
            if (m_awoken || m_destroyed)
                return;
            m_awoken = true;
            Call("Awake");
        }

        /// <summary>Runs the message the engine sends by name: Awake, Start or Update.</summary>
        internal void Call(string _message)
        {
            Type type = GetType();
            string key = type.FullName + "." + _message;
            MethodInfo method;
            if (!s_methods.TryGetValue(key, out method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(_message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                s_methods[key] = method;
            }
            if (method != null)
                method.Invoke(this, null);
        }
    }

    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();

        public Vector3 localPosition;

        public Transform parent
        {
            get { return m_parent; }
            // Reparenting keeps localPosition, so the world position moves with the new parent.
            // Unity's parent setter keeps the world position.
            set
            {
                if (m_parent != null)
                    m_parent.m_children.Remove(this);
                m_parent = value;
                if (m_parent != null)
                    m_parent.m_children.Add(this);
            }
        }

        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int _index) { return m_children[_index]; }

        public Vector3 position
        {
            // Only positions are added. Unity also applies the parents' rotation and scale.
            get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
            set { localPosition = m_parent == null ? value : value - m_parent.position; }
        }

        /// <summary>
        /// Only the position moves. Unity's RotateAround also turns the transform's rotation.
        /// </summary>
        public void RotateAround(Vector3 _point, Vector3 _axis, float _angle)
        {
            position = _point + Quaternion.AngleAxis(_angle, _axis) * (position - _point);
        }
    }

    /// <summary>Every object's transform is one; anchoredPosition is its local x and y.</summary>
    public class RectTransform : Transform
    {
        /// <summary>
        /// Anchors and pivot are ignored. In Unity, anchoredPosition is measured from the anchor
        /// reference point, so it is not simply localPosition.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}

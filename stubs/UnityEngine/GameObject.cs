// Stand-in for the Unity engine (UnityEngine): GameObject, a named node of the scene holding a
// Transform and other components; tags, layers, activation, lookups and SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool asset;   // part of a prefab asset: no messages, not found, not raycast
        internal bool kept;    // DontDestroyOnLoad
        string tagValue = "Untagged";
        int layerValue;

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset, bool register = true)
        {
            this.name = name;
            this.asset = asset;
            Attach(new Transform());
            if (register) Engine.Register(this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject => this;

        /// <summary>
        /// Any string is accepted as a tag in this stub, whereas Unity throws for a tag that is not
        /// defined in the tag manager; CompareTag here likewise only compares strings.
        /// </summary>
        public string tag { get => tagValue; set => tagValue = value; }
        public bool CompareTag(string tag) => tagValue == tag;

        public int layer
        {
            get => layerValue;
            set
            {
                if (value < 0 || value > 31) Debug.LogError("A game object can only be in one layer. The layer needs to be in the range [0...31]");
                else layerValue = value;
            }
        }

        public bool activeSelf => activeSelfFlag;

        public bool activeInHierarchy => activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (value == activeSelfFlag) return;
            bool was = activeInHierarchy;
            activeSelfFlag = value;
            if (was != activeInHierarchy) Lifecycle.ActiveChanged(this, !was);
        }

        internal void Attach(Component c)
        {
            c.go = this;
            if (c is Transform t) transform = t;
            components.Add(c);
        }

        // A RectTransform takes the place of the plain Transform, keeping the hierarchy and values.
        internal void ReplaceTransform(Transform replacement)
        {
            Transform old = transform;
            replacement.go = this;
            replacement.CopyFrom(old);
            components[components.IndexOf(old)] = replacement;
            transform = replacement;
            old.destroyed = true;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform))
            {
                Debug.LogError("AddComponent failed: " + type + " is not a component that can be added.");
                return null;
            }
            // Only the first type named by each RequireComponent is added in this stub, while
            // Unity also adds its second and third types.
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (req.m_Type0 != null && req.m_Type0 != type && GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
            if (typeof(RectTransform).IsAssignableFrom(type))
            {
                if (!(transform is RectTransform)) ReplaceTransform(new RectTransform());
                return transform;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            Cloner.FillDefaults(c);
            Attach(c);
            if (activeInHierarchy) Lifecycle.Activate(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // Self first, then the children depth-first; only active objects, as Unity's default.
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            if (includeInactive || activeInHierarchy)
            {
                T own = GetComponent<T>();
                if (own != null) return own;
            }
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>(includeInactive);
                if (found != null) return found;
            }
            return default(T);
        }

        /// <summary>
        /// Only the exact object name matches in this stub; Unity also reads a name containing '/'
        /// as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
            => Engine.LiveObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        /// <summary>
        /// A tag that is not defined just finds nothing in this stub, where Unity throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
            => Engine.LiveObjects().FirstOrDefault(g => g.tagValue == tag && g.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag)
            => Engine.LiveObjects().Where(g => g.tagValue == tag && g.activeInHierarchy).ToArray();

        // Calls the named method on every MonoBehaviour of this object, enabled or not.
        public void SendMessage(string methodName) => Send(methodName, null, false, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => Send(methodName, null, false, options);
        public void SendMessage(string methodName, object value) => Send(methodName, value, true, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => Send(methodName, value, true, options);

        void Send(string methodName, object value, bool hasValue, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                MethodInfo m = Lifecycle.FindReceiver(mb.GetType(), methodName, hasValue ? value : null, hasValue);
                if (m == null) continue;
                received = true;
                Lifecycle.Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }
}

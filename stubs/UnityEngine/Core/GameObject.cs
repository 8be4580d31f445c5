// Stand-in for UnityEngine (GameObject): components, active state, Find, messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        // An asset (a prefab from a bundle or Resources): outside the scene, its components get no messages.
        internal bool m_IsAsset;
        Transform m_Transform;
        string m_Tag = "Untagged";
        int m_Layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }

        // isAsset: build a prefab (engine2's loader): no Awake/OnEnable, not in the scene, not found by Find.
        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            m_IsAsset = isAsset;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (!isAsset) ObjectRegistry.AddRoot(m_Transform);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        public string tag
        {
            get { return m_Tag; }
            // Any string is accepted, and null or empty becomes "Untagged"; Unity throws for a tag
            // that is not defined in the project's tag list.
            set { m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        }

        public int layer
        {
            get { return m_Layer; }
            set
            {
                if (value < 0 || value > 31) throw new ArgumentException("A game object can only be in one layer. The layer needs to be in the range [0...31]");
                m_Layer = value;
            }
        }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        // Scene object active in the hierarchy: its components get the loop's messages.
        internal bool IsLive { get { return !m_IsAsset && !m_Destroyed && activeInHierarchy; } }

        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || m_Destroyed) return;
            bool was = IsLive;
            m_ActiveSelf = value;
            bool now = IsLive;
            if (was != now) EngineHost.ChangeActive(this, now);
        }

        /// <summary>
        /// Only the text is compared; Unity also logs an error when the tag is not defined.
        /// </summary>
        public bool CompareTag(string tag) { return m_Tag == tag; }

        // ---- Components ----

        public Component AddComponent(Type componentType) { return EngineHost.AddComponent(this, componentType); }
        public T AddComponent<T>() where T : Component { return (T)EngineHost.AddComponent(this, typeof(T)); }

        public Component AddComponent(string className)
        {
            Type t = TypeFinder.Find(className);
            if (t == null)
            {
                Debug.LogError("AddComponent asking for invalid class name '" + className + "'");
                return null;
            }
            return AddComponent(t);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c is T) return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
            {
                if (c.m_Destroyed) continue;
                for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                    if (t.Name == type || t.FullName == type) return c;
            }
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> r = new List<Component>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) r.Add(c);
            return r.ToArray();
        }

        public T[] GetComponents<T>()
        {
            List<T> r = new List<T>();
            GetComponents(r);
            return r.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c is T) results.Add((T)(object)c);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> r = new List<Component>();
            CollectInChildren(m_Transform, type, includeInactive, r, true);
            return r.Count > 0 ? r[0] : null;
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> r = new List<T>();
            GetComponentsInChildren(includeInactive, r);
            return r.ToArray();
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            List<Component> r = new List<Component>();
            CollectInChildren(m_Transform, typeof(T), includeInactive, r, false);
            results.Clear();
            foreach (Component c in r) results.Add((T)(object)c);
        }

        // Depth first, this object first; inactive objects (and their children) skipped unless includeInactive.
        static bool CollectInChildren(Transform t, Type type, bool includeInactive, List<Component> r, bool firstOnly)
        {
            GameObject go = t.m_GameObject;
            if (go.m_Destroyed) return false;
            if (!includeInactive && !go.activeInHierarchy) return false;
            foreach (Component c in go.m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                {
                    r.Add(c);
                    if (firstOnly) return true;
                }
            }
            foreach (Transform child in t.m_Children.ToArray())
                if (CollectInChildren(child, type, includeInactive, r, firstOnly) && firstOnly) return true;
            return false;
        }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!t.m_GameObject.activeInHierarchy) continue;
                Component c = t.m_GameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        // ---- Messages ----

        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = Messages.Send(this, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool received = Broadcast(m_Transform, methodName, parameter);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        static bool Broadcast(Transform t, string methodName, object parameter)
        {
            bool received = Messages.Send(t.m_GameObject, methodName, parameter);
            foreach (Transform c in t.m_Children.ToArray())
                received |= Broadcast(c, methodName, parameter);
            return received;
        }

        // ---- Find ----

        public static GameObject Find(string name) { return ObjectRegistry.FindGameObject(name); }
    }
}

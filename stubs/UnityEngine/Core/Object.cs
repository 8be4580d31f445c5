// Stand-in for UnityEngine (Object, ScriptableObject): instance ids, Unity's null rule, Destroy, Find, Instantiate.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextInstanceId;
        int m_InstanceID;
        string m_Name = "";
        // True once the object is destroyed: it then compares equal to null and converts to false.
        internal bool m_Destroyed;

        public Object()
        {
            m_InstanceID = Interlocked.Increment(ref s_NextInstanceId);
            if (!(this is GameObject) && !(this is Component))
                ObjectRegistry.AddAsset(this);
        }

        public string name
        {
            get
            {
                Component c = this as Component;
                if (c != null) return c.gameObject != null ? c.gameObject.name : m_Name;
                return m_Name;
            }
            set
            {
                Component c = this as Component;
                if (c != null && !ReferenceEquals(c.gameObject, null)) c.gameObject.name = value;
                else m_Name = value ?? "";
            }
        }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceID; }

        public override int GetHashCode() { return m_InstanceID; }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object)) return false;
            return CompareObjects(this, other as Object);
        }

        public override string ToString()
        {
            return m_Destroyed ? "null" : name + " (" + GetType().FullName + ")";
        }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        static bool CompareObjects(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object x, Object y) { return CompareObjects(x, y); }
        public static bool operator !=(Object x, Object y) { return !CompareObjects(x, y); }
        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        // Gives the clone a new id; the rest is copied field by field (see Cloner).
        internal void AssignNewInstanceId()
        {
            m_InstanceID = Interlocked.Increment(ref s_NextInstanceId);
            m_Destroyed = false;
        }

        // Clone of an object that is not a GameObject or a Component (a texture, a material, a ScriptableObject):
        // a memberwise copy with serialized containers copied. engine2's asset types may override.
        internal virtual Object CloneAsset()
        {
            Object copy = (Object)MemberwiseClone();
            copy.AssignNewInstanceId();
            ObjectRegistry.AddAsset(copy);
            Cloner.CopyAssetFields(this, copy);
            return copy;
        }

        // Called when an asset (not a GameObject or Component) is destroyed; engine2's types may release state.
        internal virtual void OnAssetDestroyed() { }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj) || IsTemplatePart(obj)) return;
            EngineHost.QueueDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

        // allowDestroyingAssets: needed for a prefab (template) GameObject or its components, as in Unity.
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj) || (!allowDestroyingAssets && IsTemplatePart(obj))) return;
            EngineHost.DestroyNow(obj);
        }

        static bool IsTemplatePart(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj is Component ? ((Component)obj).gameObject : null);
            if (go == null || !go.m_IsAsset) return false;
            Debug.LogError("Destroying assets is not permitted to avoid data loss.");
            return true;
        }

        // There is only one scene, which is never unloaded.
        public static void DontDestroyOnLoad(Object target) { }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in ObjectRegistry.FindObjectsOfType(type, false))
                return o;
            return null;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<Object> all = ObjectRegistry.FindObjectsOfType(typeof(T), false);
            T[] r = new T[all.Count];
            for (int i = 0; i < r.Length; i++) r[i] = (T)all[i];
            return r;
        }

        public static Object Instantiate(Object original)
        {
            CheckOriginal(original);
            return Cloner.Instantiate(original);
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        static void CheckOriginal(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
        }
    }

    public class ScriptableObject : Object
    {
        public ScriptableObject() { }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            MessageTable m = MessageTable.Get(type);
            if (m.Awake != null) EngineHost.Invoke(so, m.Awake, null);
            if (m.OnEnable != null) EngineHost.Invoke(so, m.OnEnable, null);
            return so;
        }

        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }
}

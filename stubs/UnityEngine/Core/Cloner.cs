// Stand-in for UnityEngine (internal): Instantiate. A GameObject tree is copied object by object, each component
// field by field following Unity's serialization rules, and references to objects inside the copied tree are
// remapped to their copies; Awake/OnEnable run once the whole copy is built and placed.
//
// Serialized fields (SerializedFields(type)): instance fields, not static,
// readonly, const or [NonSerialized], that are public or [SerializeField], of a serializable type: primitives,
// enums, string, structs of UnityEngine, UnityEngine.Object references, [Serializable] classes/structs,
// arrays and List<T> of those. Unity-like: a null string, array, list or [Serializable] class field becomes
// "", empty or a new instance in the copy. Fields declared by UnityEngine's own types (engine2's components)
// are all copied (arrays, lists and dictionaries as copies; delegates skipped).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        const int MaxDepth = 10;
        static readonly Assembly s_Engine = typeof(Object).Assembly;
        static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();
        static readonly Dictionary<Type, List<FieldInfo>> s_PlainFields = new Dictionary<Type, List<FieldInfo>>();

        sealed class RefComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        internal static Object Instantiate(Object original)
        {
            GameObject srcRoot = original as GameObject;
            Component srcComp = original as Component;
            if (srcComp != null) srcRoot = srcComp.gameObject;
            if (srcRoot == null)
            {
                Object copy = original.CloneAsset();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<object, object> map = new Dictionary<object, object>(new RefComparer());
            List<Component> sources = new List<Component>();
            GameObject root = Build(srcRoot.transform, null, map, sources);
            foreach (Component src in sources)
                CopyFields(src, (Component)map[src], map);
            foreach (Component src in sources)
            {
                try { ((Component)map[src]).OnAfterClone(); }
                catch (Exception e) { Debug.LogException(e); }
            }
            root.name = srcRoot.name + "(Clone)";

            // A copy of a child keeps the child's world pose.
            Transform st = srcRoot.transform;
            if (st.m_Parent != null)
            {
                root.transform.position = st.position;
                root.transform.rotation = st.rotation;
            }
            EngineHost.MoveToScene(root);
            return srcComp != null ? (Object)map[srcComp] : root;
        }

        // Builds the copy as an asset tree (no messages yet) and records source -> copy.
        static GameObject Build(Transform t, Transform parentCopy, Dictionary<object, object> map, List<Component> sources)
        {
            GameObject src = t.gameObject;
            GameObject go = new GameObject(src.name, true);
            go.tag = src.tag;
            go.layer = src.layer;
            go.hideFlags = src.hideFlags;
            go.m_ActiveSelf = src.m_ActiveSelf;
            Transform ct = go.transform;
            ct.localPosition = t.localPosition;
            ct.localRotation = t.localRotation;
            ct.localScale = t.localScale;
            map[src] = go;
            map[t] = ct;
            if (parentCopy != null)
            {
                ct.m_Parent = parentCopy;
                parentCopy.m_Children.Add(ct);
            }
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component copy;
                try
                {
                    copy = (Component)Activator.CreateInstance(c.GetType(), true);
                }
                catch (Exception e)
                {
                    Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
                    continue;
                }
                EngineHost.Attach(go, copy);
                map[c] = copy;
                sources.Add(c);
            }
            foreach (Transform child in t.m_Children)
                if (!child.gameObject.m_Destroyed) Build(child, ct, map, sources);
            return go;
        }

        // ---- Field rules ----

        static bool IsEngineType(Type t) { return t.Assembly == s_Engine; }

        static bool StopType(Type t)
        {
            return t == null || t == typeof(object) || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour)
                || t == typeof(MonoBehaviour) || t == typeof(ScriptableObject) || t == typeof(Transform);
        }

        // The fields of t (walking base types up to MonoBehaviour / ScriptableObject) that Unity would serialize;
        // for types of this assembly, every instance field but delegates.
        internal static List<FieldInfo> SerializedFields(Type type)
        {
            List<FieldInfo> r;
            lock (s_Fields)
                if (s_Fields.TryGetValue(type, out r)) return r;
            r = new List<FieldInfo>();
            for (Type t = type; !StopType(t); t = t.BaseType)
            {
                bool engine = IsEngineType(t);
                foreach (FieldInfo f in t.GetFields(Declared))
                {
                    if (f.IsLiteral || f.IsStatic) continue;
                    if (engine ? typeof(Delegate).IsAssignableFrom(f.FieldType) : !IsSerialized(f)) continue;
                    r.Add(f);
                }
            }
            lock (s_Fields) s_Fields[type] = r;
            return r;
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsLiteral || f.IsInitOnly || f.IsNotSerialized) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) return false;
            return IsSerializableType(f.FieldType, true);
        }

        internal static bool IsSerializableType(Type t, bool allowContainer)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsValueType && IsEngineType(t)) return true;
            if (allowContainer)
            {
                if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType(), false);
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0], false);
            }
            if (t.IsGenericType || t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t)) return false;
            if (t.IsArray) return false;
            return t.IsSerializable && t != typeof(decimal) && t != typeof(DateTime);
        }

        static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in SerializedFields(src.GetType()))
            {
                object v = f.GetValue(src);
                bool engine = IsEngineType(f.DeclaringType);
                f.SetValue(dst, engine ? CopyEngineValue(v, map) : CopyValue(v, f.FieldType, map, 0));
            }
            Behaviour sb = src as Behaviour;
            if (sb != null) ((Behaviour)dst).m_Enabled = sb.m_Enabled;
        }

        // Copy of a non-GameObject asset (Object.CloneAsset): its fields again, containers copied.
        internal static void CopyAssetFields(Object src, Object dst)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(new RefComparer());
            map[src] = dst;
            CopyFields(src, dst, map);
        }

        static object Remap(Object o, Dictionary<object, object> map)
        {
            object r;
            return !ReferenceEquals(o, null) && map.TryGetValue(o, out r) ? r : o;
        }

        static object CopyValue(object v, Type declared, Dictionary<object, object> map, int depth)
        {
            Object uo = v as Object;
            if (uo != null || typeof(Object).IsAssignableFrom(declared)) return Remap(uo, map);
            if (v == null)
            {
                if (declared == typeof(string)) return "";
                if (depth >= MaxDepth) return null;
                if (declared.IsArray) return Array.CreateInstance(declared.GetElementType(), 0);
                if (declared.IsGenericType && declared.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(declared);
                if (declared.IsClass && IsSerializableType(declared, false)) return CopyPlain(null, declared, map, depth);
                return null;
            }
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return v;
            if (t.IsValueType && IsEngineType(t)) return v;
            if (depth >= MaxDepth) return null;
            Array a = v as Array;
            if (a != null)
            {
                Type et = t.GetElementType();
                Array r = Array.CreateInstance(et, a.Length);
                for (int i = 0; i < a.Length; i++) r.SetValue(CopyValue(a.GetValue(i), et, map, depth + 1), i);
                return r;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = t.GetGenericArguments()[0];
                IList src = (IList)v;
                IList r = (IList)Activator.CreateInstance(t);
                foreach (object e in src) r.Add(CopyValue(e, et, map, depth + 1));
                return r;
            }
            // The copy is made with the value's runtime type, so a subclass instance keeps its
            // extra fields; Unity's serializer, for a plain [Serializable] field, recreates the
            // declared field type instead and drops fields that only the subclass declares.
            return CopyPlain(v, t, map, depth);
        }

        // A [Serializable] class or struct: a new instance with its serialized fields copied.
        static object CopyPlain(object v, Type t, Dictionary<object, object> map, int depth)
        {
            object r;
            try { r = Activator.CreateInstance(t, true); }
            catch (Exception) { r = FormatterServices.GetUninitializedObject(t); }
            if (v == null) return r;
            foreach (FieldInfo f in PlainFields(t))
                f.SetValue(r, CopyValue(f.GetValue(v), f.FieldType, map, depth + 1));
            return r;
        }

        static List<FieldInfo> PlainFields(Type type)
        {
            List<FieldInfo> r;
            lock (s_PlainFields)
                if (s_PlainFields.TryGetValue(type, out r)) return r;
            r = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Declared))
                    if (IsSerialized(f)) r.Add(f);
            lock (s_PlainFields) s_PlainFields[type] = r;
            return r;
        }

        // Fields of engine types: remapped references, copied containers, the rest as is.
        static object CopyEngineValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            Object uo = v as Object;
            if (uo != null) return Remap(uo, map);
            Type t = v.GetType();
            if (t.IsValueType || t == typeof(string)) return v;
            Array a = v as Array;
            if (a != null)
            {
                Array r = (Array)a.Clone();
                if (!t.GetElementType().IsValueType)
                    for (int i = 0; i < r.Length; i++)
                    {
                        Object e = r.GetValue(i) as Object;
                        if (e != null) r.SetValue(Remap(e, map), i);
                    }
                return r;
            }
            if (t.IsGenericType)
            {
                Type def = t.GetGenericTypeDefinition();
                if (def == typeof(List<>))
                {
                    IList r = (IList)Activator.CreateInstance(t);
                    foreach (object e in (IList)v) r.Add(e is Object ? Remap((Object)e, map) : e);
                    return r;
                }
                if (def == typeof(Dictionary<,>)) return Activator.CreateInstance(t, v);
            }
            return v;
        }
    }
}

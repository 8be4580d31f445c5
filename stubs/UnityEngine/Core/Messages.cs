// Stand-in for UnityEngine (internal): finds message methods by name on the concrete type, walking base types,
// private methods included; the most-derived declaration wins (a derived private Start hides the base's).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal sealed class MessageTable
    {
        public MethodInfo Awake, OnEnable, OnDisable, Start, Update, LateUpdate, FixedUpdate, OnDestroy;
        public MethodInfo OnApplicationQuit, OnApplicationPause;
        public MethodInfo OnPreRender, OnRenderObject, OnPostRender;   // parameterless only (Camera.Render)

        static readonly Dictionary<Type, MessageTable> s_Tables = new Dictionary<Type, MessageTable>();

        internal bool HasLoopMethod { get { return Update != null || LateUpdate != null || FixedUpdate != null; } }

        internal static MessageTable Get(Type t)
        {
            MessageTable m;
            lock (s_Tables)
            {
                if (s_Tables.TryGetValue(t, out m)) return m;
            }
            m = new MessageTable();
            if (t != typeof(Transform))
            {
                m.Awake = Messages.FindNoArg(t, "Awake");
                m.OnEnable = Messages.FindNoArg(t, "OnEnable");
                m.OnDisable = Messages.FindNoArg(t, "OnDisable");
                m.Start = Messages.FindNoArg(t, "Start");
                m.Update = Messages.FindNoArg(t, "Update");
                m.LateUpdate = Messages.FindNoArg(t, "LateUpdate");
                m.FixedUpdate = Messages.FindNoArg(t, "FixedUpdate");
                m.OnDestroy = Messages.FindNoArg(t, "OnDestroy");
                m.OnApplicationQuit = Messages.FindNoArg(t, "OnApplicationQuit");
                m.OnApplicationPause = Messages.Find(t, "OnApplicationPause", true);
                m.OnPreRender = NoArg(Messages.Find(t, "OnPreRender", false));
                m.OnRenderObject = NoArg(Messages.Find(t, "OnRenderObject", false));
                m.OnPostRender = NoArg(Messages.Find(t, "OnPostRender", false));
            }
            lock (s_Tables) s_Tables[t] = m;
            return m;
        }

        static MethodInfo NoArg(MethodInfo m) { return m != null && m.GetParameters().Length == 0 ? m : null; }
    }

    internal static class Messages
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<string, MethodInfo> s_Cache = new Dictionary<string, MethodInfo>();

        // The most-derived instance method named name taking no parameters (or, for a message with an
        // argument, one parameter), or null.
        internal static MethodInfo FindNoArg(Type t, string name)
        {
            for (Type c = t; c != null && c != typeof(object); c = c.BaseType)
            {
                foreach (MethodInfo m in c.GetMethods(Declared))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == 0) return m;
            }
            return null;
        }

        // The most-derived method named name: with an argument, a one-parameter method that takes it is
        // preferred, then a parameterless one; without, a parameterless one, then a one-parameter one.
        internal static MethodInfo Find(Type t, string name, object arg)
        {
            return Find(t, name, arg != null, arg);
        }

        internal static MethodInfo Find(Type t, string name, bool withArg)
        {
            return Find(t, name, withArg, null);
        }

        static MethodInfo Find(Type t, string name, bool withArg, object arg)
        {
            string key = t.AssemblyQualifiedName + ":" + name + ":" + (withArg ? (arg == null ? "?" : arg.GetType().FullName) : "-");
            MethodInfo found;
            lock (s_Cache)
                if (s_Cache.TryGetValue(key, out found)) return found;
            found = null;
            for (Type c = t; c != null && c != typeof(object) && found == null; c = c.BaseType)
            {
                MethodInfo none = null, one = null;
                foreach (MethodInfo m in c.GetMethods(Declared))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0) none = none ?? m;
                    else if (ps.Length == 1 && Accepts(ps[0].ParameterType, arg))
                        one = one ?? m;
                }
                found = withArg ? (one ?? none) : (none ?? one);
            }
            lock (s_Cache) s_Cache[key] = found;
            return found;
        }

        static bool Accepts(Type pt, object arg)
        {
            if (arg == null || pt.IsInstanceOfType(arg)) return true;
            return arg is IConvertible && (pt.IsPrimitive || pt.IsEnum || pt == typeof(string));
        }

        // SendMessage to the MonoBehaviours of one GameObject; true if a method was found. Inactive objects and templates get nothing.
        internal static bool Send(GameObject go, string methodName, object value)
        {
            if (go == null || !go.IsLive) return false;
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null) continue;
                MethodInfo m = Find(c.GetType(), methodName, value);
                if (m == null) continue;
                received = true;
                CallWithArg(mb, m, value);
            }
            return received;
        }

        // Calls m with value (or the parameter type's default when none is given); an IEnumerator result
        // becomes a coroutine of the behaviour.
        internal static void CallWithArg(Component c, MethodInfo m, object value)
        {
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                Type pt = ps[0].ParameterType;
                object a = value;
                if (a == null && pt.IsValueType) a = Activator.CreateInstance(pt);
                else if (a != null && !pt.IsInstanceOfType(a))
                {
                    try { a = Convert.ChangeType(a, pt); }
                    catch (Exception) { Debug.LogError("Failed to call function " + m.Name + " of class " + c.GetType().Name + ": wrong parameter type"); return; }
                }
                args = new object[] { a };
            }
            EngineHost.Invoke(c, m, args);
        }
    }
}

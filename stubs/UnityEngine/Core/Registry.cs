// Stand-in for UnityEngine (internal): the scene's root list, the asset list, object searches and type lookup by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // The scene is the ordered list of root transforms (their order is the roots' sibling order).
    // Assets (objects that are neither GameObjects nor Components) are held weakly for FindObjectsOfType.
    internal static class ObjectRegistry
    {
        /// <summary>
        /// Holds the state that the stubbed engine searches. Roots are strong references, and the
        /// list order is their sibling order. Assets are weak references, pruned on an add whenever
        /// the list holds a multiple of 256 entries above 256, and again before each listing, so an
        /// asset nothing else holds can drop out of FindObjectsOfType. Scene searches walk the
        /// roots depth first and skip destroyed objects. TypeFinder caches only names it resolves.
        /// It tries full names before the first UnityEngine.Object type seen with that short name.
        /// On a miss it loads referenced assemblies and Assembly-CSharp.dll and searches once more.
        /// </summary>
        static readonly List<Transform> s_Roots = new List<Transform>();
        static readonly List<WeakReference> s_Assets = new List<WeakReference>();

        internal static void AddRoot(Transform t)
        {
            if (!s_Roots.Contains(t)) s_Roots.Add(t);
        }

        internal static void RemoveRoot(Transform t) { s_Roots.Remove(t); }

        internal static Transform[] Roots() { return s_Roots.ToArray(); }

        internal static void AddAsset(Object o)
        {
            lock (s_Assets)
            {
                if (s_Assets.Count > 256 && (s_Assets.Count & 255) == 0)
                    s_Assets.RemoveAll(w => !w.IsAlive);
                s_Assets.Add(new WeakReference(o));
            }
        }

        internal static List<Object> Assets()
        {
            List<Object> r = new List<Object>();
            lock (s_Assets)
            {
                s_Assets.RemoveAll(w => !w.IsAlive);
                foreach (WeakReference w in s_Assets)
                {
                    Object o = w.Target as Object;
                    if (o != null) r.Add(o);
                }
            }
            return r;
        }

        // Every scene GameObject, depth first in hierarchy order.
        internal static List<GameObject> SceneObjects()
        {
            List<GameObject> r = new List<GameObject>();
            foreach (Transform t in s_Roots.ToArray()) Collect(t, r);
            return r;
        }

        static void Collect(Transform t, List<GameObject> r)
        {
            if (t.m_GameObject.m_Destroyed) return;
            r.Add(t.m_GameObject);
            foreach (Transform c in t.m_Children) Collect(c, r);
        }

        // Scene objects active in the hierarchy (all of them with includeInactive) and live assets.
        internal static List<Object> FindObjectsOfType(Type type, bool includeInactive)
        {
            List<Object> r = new List<Object>();
            bool scene = typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type)
                || type.IsAssignableFrom(typeof(GameObject)) || type.IsInterface;
            if (scene)
            {
                foreach (GameObject go in SceneObjects())
                {
                    if (!includeInactive && !go.activeInHierarchy) continue;
                    if (type.IsInstanceOfType(go)) r.Add(go);
                    foreach (Component c in go.m_Components)
                        if (!c.m_Destroyed && type.IsInstanceOfType(c)) r.Add(c);
                }
            }
            if (!typeof(GameObject).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type))
            {
                foreach (Object o in Assets())
                    if (!o.m_Destroyed && type.IsInstanceOfType(o)) r.Add(o);
            }
            return r;
        }

        internal static GameObject FindGameObject(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in SceneObjects())
                    if (go.name == name && go.activeInHierarchy) return go;
                return null;
            }
            bool fromRoot = name[0] == '/';
            string[] parts = name.TrimStart('/').Split('/');
            string rest = string.Join("/", parts, 1, parts.Length - 1);
            IEnumerable<GameObject> starts = fromRoot ? RootObjects() : SceneObjects();
            foreach (GameObject go in starts)
            {
                if (go.name != parts[0]) continue;
                Transform t = go.transform.Find(rest);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        static IEnumerable<GameObject> RootObjects()
        {
            foreach (Transform t in s_Roots.ToArray())
                if (!t.m_GameObject.m_Destroyed) yield return t.m_GameObject;
        }

        internal static void Clear()
        {
            s_Roots.Clear();
            lock (s_Assets) s_Assets.Clear();
        }
    }

    // Finds a type by short or full name in the loaded assemblies (AddComponent(string), prefab loading).
    internal static class TypeFinder
    {
        static readonly Dictionary<string, Type> s_Cache = new Dictionary<string, Type>();
        static readonly Dictionary<string, Type> s_ShortNames = new Dictionary<string, Type>();
        static readonly HashSet<Assembly> s_Indexed = new HashSet<Assembly>();

        internal static Type Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (s_Cache)
            {
                Type found;
                if (s_Cache.TryGetValue(name, out found)) return found;
                found = Type.GetType(name, false) ?? Search(name, AppDomain.CurrentDomain.GetAssemblies());
                if (found == null)
                {
                    LoadMoreAssemblies();
                    found = Search(name, AppDomain.CurrentDomain.GetAssemblies());
                }
                if (found != null) s_Cache[name] = found;
                return found;
            }
        }

        // By full name, then by the short name of a UnityEngine.Object type (index of the assemblies seen so far).
        static Type Search(string name, Assembly[] assemblies)
        {
            foreach (Assembly a in assemblies)
            {
                Type t = a.GetType(name, false);
                if (t != null) return t;
            }
            foreach (Assembly a in assemblies)
            {
                if (!s_Indexed.Add(a)) continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && typeof(Object).IsAssignableFrom(t) && !s_ShortNames.ContainsKey(t.Name)) s_ShortNames[t.Name] = t;
            }
            Type r;
            return s_ShortNames.TryGetValue(name, out r) ? r : null;
        }

        // Loads assemblies that are not loaded yet: those the loaded ones reference, and Assembly-CSharp.dll beside
        // this one (the game's assembly loads lazily, e.g. when a test loads a prefab before touching a game type).
        static void LoadMoreAssemblies()
        {
            HashSet<string> loaded = new HashSet<string>();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) loaded.Add(a.GetName().Name);
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (AssemblyName n in a.GetReferencedAssemblies())
                {
                    if (!loaded.Add(n.Name)) continue;
                    try { Assembly.Load(n); }
                    catch (Exception) { }
                }
            }
            string game = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Object).Assembly.Location) ?? "", "Assembly-CSharp.dll");
            if (!loaded.Contains("Assembly-CSharp") && System.IO.File.Exists(game))
            {
                try { Assembly.LoadFrom(game); }
                catch (Exception) { }
            }
        }
    }
}

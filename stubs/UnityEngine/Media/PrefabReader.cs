// Stand-in for Unity's prefab/asset deserialisation: builds prefab templates and ScriptableObjects from the stand-in's JSON.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Prefab JSON (FORMATS.md "Prefabs") into an asset GameObject tree: not in the scene, no messages;
    /// Object.Instantiate clones it into the scene. The tree and its components are built first, then
    /// the fields are set, so references may name any object of the prefab.
    /// Object references: "A/B" or "A/B:Type" inside the prefab ("" the root); "res:path" through
    /// Resources.Load; "asset:name" from the prefab's own bundle (or Resources). A field whose type is an
    /// asset type (Texture, Material, AudioClip, ...) also takes a plain name, looked up like "asset:".
    /// .asset files: {"type": "ClassName", "fields": {...}} make a ScriptableObject.
    /// </summary>
    internal static class PrefabReader
    {
        private const BindingFlags InstanceAll = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private sealed class Context
        {
            public GameObject Root;
            public IAssetSource Source;
            public string AssetName;
        }

        private sealed class Pending
        {
            public object Target;
            public Dictionary<string, object> Fields;
            public object Enabled;
        }

        public static GameObject Read(string assetName, string json, IAssetSource source)
        {
            var node = JsonText.Parse(json) as Dictionary<string, object>;
            if (node == null)
            {
                throw new FormatException("a prefab is a JSON object");
            }
            var pending = new List<Pending>();
            GameObject root = Build(node, null, assetName, pending);
            var ctx = new Context { Root = root, Source = source, AssetName = assetName };
            foreach (Pending p in pending)
            {
                if (p.Fields != null)
                {
                    SetMembers(p.Target, p.Fields, ctx);
                }
                if (p.Enabled is bool)
                {
                    PropertyInfo enabled = p.Target.GetType().GetProperty("enabled", BindingFlags.Instance | BindingFlags.Public);
                    if (enabled != null && enabled.CanWrite)
                    {
                        enabled.SetValue(p.Target, (bool)p.Enabled, null);
                    }
                }
            }
            return root;
        }

        public static ScriptableObject ReadScriptableObject(string assetName, string json, IAssetSource source)
        {
            var node = JsonText.Parse(json) as Dictionary<string, object>;
            object typeName;
            Type type = node != null && node.TryGetValue("type", out typeName) ? TypeFinder.Find(typeName as string) : null;
            if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("Asset " + assetName + ": no ScriptableObject type " + (node != null && node.ContainsKey("type") ? node["type"] : "(none)"));
                return null;
            }
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = assetName;
            object fields;
            if (node.TryGetValue("fields", out fields) && fields is Dictionary<string, object>)
            {
                SetMembers(so, (Dictionary<string, object>)fields, new Context { Source = source, AssetName = assetName });
            }
            MessageTable messages = MessageTable.Get(type);
            if (messages.Awake != null)
            {
                EngineHost.Invoke(so, messages.Awake, null);
            }
            if (messages.OnEnable != null)
            {
                EngineHost.Invoke(so, messages.OnEnable, null);
            }
            return so;
        }

        // ------------------------------------------------------------------ tree

        private static GameObject Build(Dictionary<string, object> node, Transform parent, string rootName, List<Pending> pending)
        {
            object v;
            string goName = rootName ?? (node.TryGetValue("name", out v) && v is string ? (string)v : "GameObject");
            var go = new GameObject(goName, true);
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            if (node.TryGetValue("layer", out v) && v != null)
            {
                go.layer = v is string ? LayerMask.NameToLayer((string)v) : Convert.ToInt32(v, Inv);
            }
            if (node.TryGetValue("tag", out v) && v is string)
            {
                go.tag = (string)v;
            }
            if (node.TryGetValue("position", out v) && v is List<object>)
            {
                go.transform.localPosition = (Vector3)AssetFiles.ToVector4((List<object>)v, 0f);
            }
            if (node.TryGetValue("rotation", out v) && v is List<object>)
            {
                var list = (List<object>)v;
                go.transform.localRotation = list.Count == 4 ? (Quaternion)ConvertValue(list, typeof(Quaternion), null) : Quaternion.Euler((Vector3)AssetFiles.ToVector4(list, 0f));
            }
            if (node.TryGetValue("scale", out v) && v is List<object>)
            {
                go.transform.localScale = (Vector3)AssetFiles.ToVector4((List<object>)v, 1f);
            }

            var claimed = new HashSet<Component> { go.transform };
            if (node.TryGetValue("components", out v) && v is List<object>)
            {
                foreach (object entry in (List<object>)v)
                {
                    var comp = entry as Dictionary<string, object>;
                    if (comp == null)
                    {
                        continue;
                    }
                    object typeName;
                    comp.TryGetValue("type", out typeName);
                    Component c = AddOrClaim(go, typeName as string, claimed);
                    if (c == null)
                    {
                        continue;
                    }
                    object fields, enabled;
                    comp.TryGetValue("fields", out fields);
                    comp.TryGetValue("enabled", out enabled);
                    pending.Add(new Pending { Target = c, Fields = fields as Dictionary<string, object>, Enabled = enabled });
                }
            }
            if (node.TryGetValue("children", out v) && v is List<object>)
            {
                foreach (object child in (List<object>)v)
                {
                    if (child is Dictionary<string, object>)
                    {
                        Build((Dictionary<string, object>)child, go.transform, null, pending);
                    }
                }
            }
            if (node.TryGetValue("active", out v) && v is bool)
            {
                go.SetActive((bool)v);
            }
            return go;
        }

        // A component RequireComponent already added is taken for the entry instead of adding a second one.
        private static Component AddOrClaim(GameObject go, string typeName, HashSet<Component> claimed)
        {
            Type type = TypeFinder.Find(typeName);
            if (type == null || !typeof(Component).IsAssignableFrom(type))
            {
                Debug.LogWarning("Prefab " + go.name + ": the referenced script (" + typeName + ") is missing");
                return null;
            }
            foreach (Component existing in go.GetComponents(type))
            {
                if (existing.GetType() == type && claimed.Add(existing))
                {
                    return existing;
                }
            }
            Component c = go.AddComponent(type);
            if (c != null)
            {
                claimed.Add(c);
            }
            return c;
        }

        // ------------------------------------------------------------------ members

        private static void SetMembers(object target, Dictionary<string, object> fields, Context ctx)
        {
            Type type = target.GetType();
            foreach (KeyValuePair<string, object> pair in fields)
            {
                FieldInfo field = FindField(type, pair.Key);
                try
                {
                    if (field != null)
                    {
                        field.SetValue(target, ConvertValue(pair.Value, field.FieldType, ctx, field.GetValue(target)));
                        continue;
                    }
                    // This stub also writes public settable properties, unlike Unity's serializer,
                    // which fills only fields and never calls property setters.
                    PropertyInfo prop = FindProperty(type, pair.Key);
                    if (prop != null)
                    {
                        object current = prop.CanRead ? prop.GetValue(target, null) : null;
                        prop.SetValue(target, ConvertValue(pair.Value, prop.PropertyType, ctx, current), null);
                        continue;
                    }
                    Debug.LogWarning("Prefab " + ctx.AssetName + ": " + type.Name + " has no field " + pair.Key);
                }
                catch (Exception e)
                {
                    Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                    Debug.LogWarning("Prefab " + ctx.AssetName + ": cannot set " + type.Name + "." + pair.Key + ": " + inner.Message);
                }
            }
        }

        /// <summary>Public or [SerializeField] fields first (most derived first), then any field of that name.</summary>
        private static FieldInfo FindField(Type type, string name)
        {
            FieldInfo fallback = null;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, InstanceAll);
                if (f == null || f.IsInitOnly || f.IsLiteral)
                {
                    continue;
                }
                if (f.IsPublic || f.IsDefined(typeof(SerializeField), true))
                {
                    return f;
                }
                // If no public or [SerializeField] field has the name, this stub still sets a
                // private unmarked field of that name, unlike Unity, which serializes only public
                // or [SerializeField] fields.
                fallback = fallback ?? f;
            }
            return fallback;
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0 && p.GetSetMethod() != null)
                {
                    return p;
                }
            }
            return null;
        }

        private static object ConvertValue(object json, Type t, Context ctx)
        {
            return ConvertValue(json, t, ctx, null);
        }

        private static object ConvertValue(object json, Type t, Context ctx, object existing)
        {
            Type nullable = Nullable.GetUnderlyingType(t);
            if (nullable != null)
            {
                return json == null ? null : ConvertValue(json, nullable, ctx, null);
            }
            if (json == null)
            {
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            }
            if (t == typeof(object))
            {
                return json;
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                return json is string ? Resolve((string)json, t, ctx) : null;
            }
            if (t == typeof(string))
            {
                return json is string ? json : Convert.ToString(json, Inv);
            }
            if (t == typeof(bool))
            {
                if (json is bool)
                {
                    return json;
                }
                return json is string ? bool.Parse((string)json) : Convert.ToDouble(json, Inv) != 0.0;
            }
            if (t.IsEnum)
            {
                if (json is string)
                {
                    return Enum.Parse(t, ((string)json).Replace('|', ','), true);
                }
                return Enum.ToObject(t, Convert.ToInt64(json, Inv));
            }
            if (t == typeof(char))
            {
                var s = json as string;
                return !string.IsNullOrEmpty(s) ? s[0] : (char)Convert.ToInt32(json, Inv);
            }
            if (t.IsPrimitive || t == typeof(decimal))
            {
                return Convert.ChangeType(json is string ? double.Parse((string)json, Inv) : json, t, Inv);
            }
            var list = json as List<object>;
            if (list != null)
            {
                object unity = UnityValue(list, t);
                if (unity != null)
                {
                    return unity;
                }
                if (t.IsArray)
                {
                    Type element = t.GetElementType();
                    Array array = Array.CreateInstance(element, list.Count);
                    for (int i = 0; i < list.Count; i++)
                    {
                        array.SetValue(ConvertValue(list[i], element, ctx, null), i);
                    }
                    return array;
                }
                if (t.IsGenericType && typeof(IList).IsAssignableFrom(t))
                {
                    Type element = t.GetGenericArguments()[0];
                    var result = (IList)Activator.CreateInstance(t);
                    foreach (object item in list)
                    {
                        result.Add(ConvertValue(item, element, ctx, null));
                    }
                    return result;
                }
            }
            var dict = json as Dictionary<string, object>;
            if (dict != null)
            {
                if (t.IsGenericType && typeof(IDictionary).IsAssignableFrom(t) && t.GetGenericArguments()[0] == typeof(string))
                {
                    Type valueType = t.GetGenericArguments()[1];
                    var result = (IDictionary)Activator.CreateInstance(t);
                    foreach (KeyValuePair<string, object> pair in dict)
                    {
                        result[pair.Key] = ConvertValue(pair.Value, valueType, ctx, null);
                    }
                    return result;
                }
                if (typeof(Delegate).IsAssignableFrom(t))
                {
                    return null;
                }
                object instance = Activator.CreateInstance(t, true);
                SetMembers(instance, dict, ctx);
                return instance;
            }
            return Convert.ChangeType(json, t, Inv);
        }

        private static float F(List<object> l, int i, float fallback)
        {
            return i < l.Count ? Convert.ToSingle(l[i], Inv) : fallback;
        }

        // Unity value types written as number arrays.
        private static object UnityValue(List<object> l, Type t)
        {
            if (t == typeof(Vector2))
            {
                return new Vector2(F(l, 0, 0f), F(l, 1, 0f));
            }
            if (t == typeof(Vector3))
            {
                return new Vector3(F(l, 0, 0f), F(l, 1, 0f), F(l, 2, 0f));
            }
            if (t == typeof(Vector4))
            {
                return new Vector4(F(l, 0, 0f), F(l, 1, 0f), F(l, 2, 0f), F(l, 3, 0f));
            }
            if (t == typeof(Quaternion))
            {
                return l.Count >= 4 ? new Quaternion(F(l, 0, 0f), F(l, 1, 0f), F(l, 2, 0f), F(l, 3, 1f)) : Quaternion.Euler(F(l, 0, 0f), F(l, 1, 0f), F(l, 2, 0f));
            }
            if (t == typeof(Color))
            {
                return new Color(F(l, 0, 0f), F(l, 1, 0f), F(l, 2, 0f), F(l, 3, 1f));
            }
            if (t == typeof(Color32))
            {
                return new Color32((byte)F(l, 0, 0f), (byte)F(l, 1, 0f), (byte)F(l, 2, 0f), (byte)F(l, 3, 255f));
            }
            if (t == typeof(Rect))
            {
                return new Rect(F(l, 0, 0f), F(l, 1, 0f), F(l, 2, 0f), F(l, 3, 0f));
            }
            if (t == typeof(Bounds))
            {
                return new Bounds(new Vector3(F(l, 0, 0f), F(l, 1, 0f), F(l, 2, 0f)), new Vector3(F(l, 3, 0f), F(l, 4, 0f), F(l, 5, 0f)));
            }
            if (t == typeof(RectOffset))
            {
                return new RectOffset((int)F(l, 0, 0f), (int)F(l, 1, 0f), (int)F(l, 2, 0f), (int)F(l, 3, 0f));
            }
            if (t == typeof(Matrix4x4) && l.Count == 16)
            {
                var m = new Matrix4x4();
                for (int i = 0; i < 16; i++)
                {
                    m[i] = F(l, i, 0f);
                }
                return m;
            }
            return null;
        }

        // ------------------------------------------------------------------ references

        private static Object Resolve(string s, Type t, Context ctx)
        {
            if (s.StartsWith("res:", StringComparison.Ordinal))
            {
                return Resources.Load(s.Substring(4), t);
            }
            if (s.StartsWith("asset:", StringComparison.Ordinal))
            {
                return FromSource(s.Substring(6), t, ctx);
            }
            bool sceneKind = t == typeof(Object) || typeof(GameObject).IsAssignableFrom(t) || typeof(Component).IsAssignableFrom(t);
            if (!sceneKind || ctx.Root == null)
            {
                return FromSource(s, t, ctx);
            }
            string path = s, typeName = null;
            int colon = s.LastIndexOf(':');
            if (colon >= 0)
            {
                path = s.Substring(0, colon);
                typeName = s.Substring(colon + 1);
            }
            Transform node = path.Length == 0 ? ctx.Root.transform : ctx.Root.transform.Find(path);
            if (node == null)
            {
                Debug.LogWarning("Prefab " + ctx.AssetName + ": no object at \"" + path + "\"");
                return null;
            }
            GameObject go = node.gameObject;
            if (!string.IsNullOrEmpty(typeName))
            {
                Component named = go.GetComponent(typeName);
                if (named == null)
                {
                    Debug.LogWarning("Prefab " + ctx.AssetName + ": no " + typeName + " at \"" + path + "\"");
                }
                return named;
            }
            if (t == typeof(Object) || typeof(GameObject).IsAssignableFrom(t))
            {
                return go;
            }
            return go.GetComponent(t);
        }

        private static Object FromSource(string name, Type t, Context ctx)
        {
            Object found = ctx.Source != null ? ctx.Source.LoadFromSource(name, t) : null;
            if (found == null)
            {
                found = Resources.Load(name, t);
            }
            if (found == null)
            {
                Debug.LogWarning("Asset " + ctx.AssetName + ": no " + t.Name + " named " + name);
            }
            return found;
        }
    }
}

// Stand-in for UnityEngine Material, Shader, TextAsset and Font: named assets holding the values set on them.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] _Bytes;

        public TextAsset() : this(new byte[0])
        {
        }

        public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? ""))
        {
        }

        internal TextAsset(byte[] bytes)
        {
            _Bytes = bytes ?? new byte[0];
        }

        public string text
        {
            get { return AssetFiles.Utf8(_Bytes); }
        }

        public byte[] bytes
        {
            get { return _Bytes; }
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>Shaders are names: Find answers the one shader object kept for each name.</summary>
    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, Shader> _ByName = new Dictionary<string, Shader>();

        internal Shader(string shaderName)
        {
            name = shaderName;
        }

        /// <summary>
        /// Any non-empty name gives a shader in this stub, one per name, unlike Unity, which
        /// returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Shader shader;
            if (!_ByName.TryGetValue(name, out shader) || shader == null)
            {
                shader = new Shader(name);
                _ByName[name] = shader;
            }
            return shader;
        }

        /// <summary>A shader read from a bundle's .shader text: "Shader \"Name\" {...}" names it.</summary>
        internal static Shader FromSource(string fileName, string source)
        {
            string shaderName = fileName;
            int at = source.IndexOf("Shader", StringComparison.Ordinal);
            if (at >= 0)
            {
                int q1 = source.IndexOf('"', at);
                int q2 = q1 >= 0 ? source.IndexOf('"', q1 + 1) : -1;
                if (q2 > q1)
                {
                    shaderName = source.Substring(q1 + 1, q2 - q1 - 1);
                }
            }
            return Find(shaderName);
        }

        internal static string NameOfId(int id)
        {
            return "#" + id;
        }
        /// <summary>
        /// Every shader here reports 2000 unless internal code sets another value, whereas Unity
        /// takes the queue from the shader itself.
        /// </summary>
        public int renderQueue { get; internal set; } = 2000;
    }

    /// <summary>Keeps every named value set on it; mainTexture is "_MainTex", color "_Color".</summary>
    public class Material : Object
    {
        private Shader _Shader;
        private readonly Dictionary<string, object> _Values = new Dictionary<string, object>();
        private int _RenderQueue = -1;

        public Material(Shader shader)
        {
            _Shader = shader;
            name = shader != null ? shader.name : "";
        }

        public Material(Material source)
        {
            if (source != null)
            {
                name = source.name;
                _Shader = source._Shader;
                CopyPropertiesFromMaterial(source);
                _RenderQueue = source._RenderQueue;
            }
        }

        public Shader shader
        {
            get { return _Shader; }
            set { _Shader = value; }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureOffset
        {
            get { return GetTextureOffset("_MainTex"); }
            set { SetTextureOffset("_MainTex", value); }
        }

        public Vector2 mainTextureScale
        {
            get { return GetTextureScale("_MainTex"); }
            set { SetTextureScale("_MainTex", value); }
        }

        public Color color
        {
            get { return HasProperty("_Color") ? GetColor("_Color") : Color.white; }
            set { SetColor("_Color", value); }
        }

        public int renderQueue
        {
            get { return _RenderQueue >= 0 ? _RenderQueue : (_Shader != null ? _Shader.renderQueue : 2000); }
            set { _RenderQueue = value; }
        }

        /// <summary>
        /// True only for names that have been given a value on this material, unlike Unity, which
        /// asks whether the shader declares the property.
        /// </summary>
        public bool HasProperty(string propertyName)
        {
            return _Values.ContainsKey(propertyName);
        }

        private T Get<T>(string key, T fallback)
        {
            object v;
            return _Values.TryGetValue(key, out v) && v is T ? (T)v : fallback;
        }

        public void SetFloat(string name, float value) { _Values[name] = value; }
        public void SetColor(string name, Color value) { _Values[name] = value; }
        /// <summary>
        /// The value is kept under "#" plus the id, apart from any string name, so an id from
        /// Unity's PropertyToID and its name do not reach the same value here, as they do in Unity.
        /// </summary>
        public void SetColor(int nameID, Color value) { SetColor(Shader.NameOfId(nameID), value); }
        public Color GetColor(string name) { object v; return _Values.TryGetValue(name, out v) && v is Vector4 ? (Color)(Vector4)v : Get(name, new Color(0, 0, 0, 0)); }
        public void SetVector(string name, Vector4 value) { _Values[name] = value; }
        public void SetTexture(string name, Texture value) { _Values[name] = new TextureSlot(value); }
        public void SetTexture(int nameID, Texture value) { SetTexture(Shader.NameOfId(nameID), value); }
        public Texture GetTexture(string name) { TextureSlot s = Get<TextureSlot>(name, null); return s != null && s.Texture != null ? s.Texture : null; }
        public void SetTextureOffset(string name, Vector2 value) { _Values[name + "_ST.offset"] = value; }
        public Vector2 GetTextureOffset(string name) { return Get(name + "_ST.offset", Vector2.zero); }
        public void SetTextureScale(string name, Vector2 value) { _Values[name + "_ST.scale"] = value; }
        public Vector2 GetTextureScale(string name) { return Get(name + "_ST.scale", Vector2.one); }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            if (mat == null)
            {
                return;
            }
            foreach (KeyValuePair<string, object> pair in mat._Values)
            {
                _Values[pair.Key] = pair.Value;
            }
        }

        internal override Object CloneAsset()
        {
            return new Material(this);
        }

        private sealed class TextureSlot
        {
            public readonly Texture Texture;

            public TextureSlot(Texture texture)
            {
                Texture = texture;
            }
        }
    }

    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public struct CharacterInfo
    {
        public int index;
        public int size;
    }

    /// <summary>
    /// A font asset. A TTF/OTF from a bundle or Resources is dynamic; glyph queries
    /// answer a simple box per character (size wide for wide characters, half for narrow ones).
    /// </summary>
    public sealed class Font : Object
    {
        public Font()
        {
            dynamic = true;
        }

        internal Font(string name)
        {
            this.name = name;
            dynamic = true;
        }

        public bool dynamic { get; internal set; }
        public string[] fontNames { get; set; } = new string[0];
        public Material material { get; set; }
        /// <summary>
        /// Always 0 in this stub, unlike Unity, which reports the font's size.
        /// </summary>
        public int fontSize { get { return 0; } }
        public CharacterInfo[] characterInfo { get; set; } = new CharacterInfo[0];

        /// <summary>
        /// A dynamic font answers true for any character here, without checking its glyphs as Unity
        /// does.
        /// </summary>
        public bool HasCharacter(char c)
        {
            return dynamic || Array.Exists(characterInfo, ci => ci.index == c);
        }
    }
}

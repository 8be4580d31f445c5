// Stand-in for UnityEngine textures (Texture, Texture2D, RenderTexture): sizes, formats and CPU-side pixels.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12,
        RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20,
        PVRTC_RGB2 = 30, PVRTC_RGBA2 = 31, PVRTC_RGB4 = 32, PVRTC_RGBA4 = 33, ETC_RGB4 = 34, ATC_RGB4 = 35,
        ATC_RGBA8 = 36, EAC_R = 41, ETC2_RGB = 45, ETC2_RGBA1 = 46, ETC2_RGBA8 = 47, ASTC_RGB_4x4 = 48,
    }

    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, DefaultHDR = 9, ARGBFloat = 11, RFloat = 14, RHalf = 15, R8 = 16 }

    public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }

    public class Texture : Object
    {
        protected int _Width;
        protected int _Height;

        public virtual int width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        public virtual int height
        {
            get { return _Height; }
            set { _Height = value; }
        }
    }

    /// <summary>
    /// Pixels live on the CPU as Color32, row 0 at the bottom. LoadImage decodes PNG fully; a JPEG is
    /// only measured (its pixels are mid-grey).
    /// </summary>
    public class Texture2D : Texture
    {
        private TextureFormat _Format;
        private Color32[] _Pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height, format, mipmap, false)
        {
        }

        /// <summary>
        /// The mipmap and linear arguments are ignored in this stub, so there is no mip chain and
        /// no colour-space setting, unlike Unity, which uses both.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear)
        {
            _Width = Math.Max(0, width);
            _Height = Math.Max(0, height);
            _Format = format;
            _Pixels = new Color32[_Width * _Height];
        }

        public TextureFormat format
        {
            get { return _Format; }
        }

        private bool HasAlpha
        {
            get { return _Format != TextureFormat.RGB24 && _Format != TextureFormat.RGB565 && _Format != TextureFormat.DXT1 && _Format != TextureFormat.ETC_RGB4 && _Format != TextureFormat.ETC2_RGB; }
        }

        public bool LoadImage(byte[] data)
        {
            return LoadImage(data, false);
        }

        /// <summary>
        /// This stub ignores markNonReadable, so the pixels stay readable, unlike Unity, where true
        /// frees the CPU copy after upload.
        /// </summary>
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            int w, h;
            byte[] rgba;
            if (ImageCodec.DecodePng(data, out w, out h, out rgba))
            {
                SetSize(w, h, TextureFormat.ARGB32);
                for (int i = 0; i < _Pixels.Length; i++)
                {
                    _Pixels[i] = new Color32(rgba[i * 4], rgba[i * 4 + 1], rgba[i * 4 + 2], rgba[i * 4 + 3]);
                }
                return true;
            }
            if (ImageCodec.IsJpeg(data) && ImageCodec.ReadSize(data, out w, out h))
            {
                SetSize(w, h, TextureFormat.RGB24);
                for (int i = 0; i < _Pixels.Length; i++)
                {
                    _Pixels[i] = new Color32(128, 128, 128, 255);
                }
                return true;
            }
            // Unity shows a red-and-white "?" image for data it cannot read; an 8x8 red image here.
            SetSize(8, 8, TextureFormat.ARGB32);
            for (int i = 0; i < _Pixels.Length; i++)
            {
                _Pixels[i] = new Color32(255, 0, 0, 255);
            }
            return false;
        }

        private void SetSize(int w, int h, TextureFormat fmt)
        {
            _Width = w;
            _Height = h;
            _Format = fmt;
            _Pixels = new Color32[w * h];
        }

        private byte[] Rgba()
        {
            var rgba = new byte[_Pixels.Length * 4];
            for (int i = 0; i < _Pixels.Length; i++)
            {
                rgba[i * 4] = _Pixels[i].r;
                rgba[i * 4 + 1] = _Pixels[i].g;
                rgba[i * 4 + 2] = _Pixels[i].b;
                rgba[i * 4 + 3] = _Pixels[i].a;
            }
            return rgba;
        }

        public byte[] EncodeToPNG()
        {
            return ImageCodec.EncodePng(_Width, _Height, Rgba(), HasAlpha);
        }

        public byte[] EncodeToJPG(int quality)
        {
            return ImageCodec.EncodeJpeg(_Width, _Height, Rgba(), quality);
        }

        public void SetPixel(int x, int y, Color color)
        {
            // This stub drops coordinates outside the texture, unlike Unity, which clamps or
            // repeats them according to the texture's wrap mode.
            if (x >= 0 && y >= 0 && x < _Width && y < _Height)
            {
                _Pixels[y * _Width + x] = color;
            }
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])_Pixels.Clone();
        }

        public void SetPixels32(Color32[] colors)
        {
            if (colors == null || colors.Length < _Pixels.Length)
            {
                throw new ArgumentException("Array size must be at least width*height");
            }
            Array.Copy(colors, _Pixels, _Pixels.Length);
        }

        /// <summary>Copies pixels of RenderTexture.active (what the last Camera.Render left there).</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            ReadPixels(source, destX, destY, true);
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            RenderTexture rt = RenderTexture.active;
            int sx = (int)source.x, sy = (int)source.y;
            for (int j = 0; j < (int)source.height; j++)
            {
                for (int i = 0; i < (int)source.width; i++)
                {
                    // With no active RenderTexture, this stub gives opaque black, unlike Unity,
                    // which reads from the screen.
                    Color32 c = rt != null ? rt.PixelAt(sx + i, sy + j) : new Color32(0, 0, 0, 255);
                    SetPixel(destX + i, destY + j, c);
                }
            }
        }

        /// <summary>
        /// Empty in this stub because the pixels exist only on the CPU, unlike Unity, where Apply
        /// uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply()
        {
        }
    }

    /// <summary>
    /// A render target. Its pixels are what cameras rendering into it cleared it to (no geometry is drawn).
    /// </summary>
    public class RenderTexture : Texture
    {
        private static RenderTexture _Active;
        private static readonly List<RenderTexture> _TemporaryPool = new List<RenderTexture>();
        private Color32[] _Pixels;

        static RenderTexture()
        {
            EngineHost.OnReset += ResetAll;
        }

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default)
        {
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default)
        {
        }

        /// <summary>
        /// This stub ignores readWrite, unlike Unity, which uses it to choose linear or sRGB
        /// conversion.
        /// </summary>
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            _Width = width;
            _Height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
        internal bool IsTemporaryInUse { get; set; }

        public override int width
        {
            get { return _Width; }
            set { _Width = value; _Pixels = null; }
        }

        public override int height
        {
            get { return _Height; }
            set { _Height = value; _Pixels = null; }
        }

        public static RenderTexture active
        {
            get { return _Active != null ? _Active : null; }
            set { _Active = value; }
        }

        public static RenderTexture GetTemporary(int width, int height)
        {
            return GetTemporary(width, height, 0, RenderTextureFormat.Default);
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            return GetTemporary(width, height, depthBuffer, format, RenderTextureReadWrite.Default, 1);
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite, int antiAliasing)
        {
            _TemporaryPool.RemoveAll(t => t == null);
            foreach (RenderTexture t in _TemporaryPool)
            {
                if (!t.IsTemporaryInUse && t._Width == width && t._Height == height && t.depth == depthBuffer && t.format == format)
                {
                    t.IsTemporaryInUse = true;
                    return t;
                }
            }
            var rt = new RenderTexture(width, height, depthBuffer, format, readWrite);
            rt.antiAliasing = antiAliasing;
            rt.IsTemporaryInUse = true;
            _TemporaryPool.Add(rt);
            return rt;
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp == null)
            {
                return;
            }
            temp.IsTemporaryInUse = false;
            if (_Active == temp)
            {
                _Active = null;
            }
        }

        internal static void ResetAll()
        {
            _Active = null;
            _TemporaryPool.Clear();
        }

        public void DiscardContents()
        {
        }

        internal void Clear(Color color)
        {
            if (_Pixels == null || _Pixels.Length != _Width * _Height)
            {
                _Pixels = new Color32[Math.Max(0, _Width * _Height)];
            }
            Color32 c = color;
            for (int i = 0; i < _Pixels.Length; i++)
            {
                _Pixels[i] = c;
            }
        }

        internal Color32 PixelAt(int x, int y)
        {
            if (_Pixels == null || x < 0 || y < 0 || x >= _Width || y >= _Height || _Pixels.Length != _Width * _Height)
            {
                return new Color32(0, 0, 0, 255);
            }
            return _Pixels[y * _Width + x];
        }
    }
}

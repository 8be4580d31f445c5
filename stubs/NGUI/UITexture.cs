// Stand-in for NGUI (UITexture): a widget showing one texture, with the game's loaders (asset bundle, async
// bundle, URL, download cache) that call Lua back, its crop and its runtime material.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public class UITexture : UIWidget
{
    [SerializeField] Texture _MainTexture;
    [SerializeField] Material _TexMaterial;
    [SerializeField] Shader _Shader;
    [SerializeField] Rect _UVRect = new Rect(0f, 0f, 1f, 1f);

    [NonSerialized] AssetReference _AssetRef;
    [NonSerialized] Material _RuntimeMaterial;
    [NonSerialized] int _LoadRequest;

    public override Texture mainTexture
    {
        get
        {
            if (_MainTexture != null)
            {
                return _MainTexture;
            }
            return _TexMaterial != null ? _TexMaterial.mainTexture : null;
        }
        set
        {
            if (_MainTexture != value)
            {
                _MainTexture = value;
                if (_RuntimeMaterial != null)
                {
                    _RuntimeMaterial.mainTexture = value;
                }
                MarkAsChanged();
            }
        }
    }

    public override Material material
    {
        get { return _TexMaterial; }
        set
        {
            if (_TexMaterial != value)
            {
                _TexMaterial = value;
                MarkAsChanged();
            }
        }
    }

    public override Shader shader
    {
        get
        {
            if (_TexMaterial != null)
            {
                return _TexMaterial.shader;
            }
            return _Shader;
        }
        set
        {
            if (_Shader != value)
            {
                _Shader = value;
                if (_RuntimeMaterial != null && value != null)
                {
                    _RuntimeMaterial.shader = value;
                }
                MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// Part of the texture shown, in 0..1 texture coordinates.
    /// </summary>
    public Rect uvRect
    {
        get { return _UVRect; }
        set
        {
            if (_UVRect != value)
            {
                _UVRect = value;
                MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// A material of the texture's own (made from its material or shader, holding its texture), so
    /// shader parameters can be set on this widget alone.
    /// </summary>
    public Material runtimeMaterial
    {
        get
        {
            if (_RuntimeMaterial == null)
            {
                if (_TexMaterial != null)
                {
                    _RuntimeMaterial = new Material(_TexMaterial);
                }
                else
                {
                    Shader sh = _Shader != null ? _Shader : Shader.Find("Unlit/Transparent Colored");
                    _RuntimeMaterial = new Material(sh);
                }
                _RuntimeMaterial.mainTexture = mainTexture;
            }
            return _RuntimeMaterial;
        }
    }

    /// <summary>
    /// The texture's size (times the shown part of it).
    /// </summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        Texture tex = mainTexture;
        if (tex == null)
        {
            return;
        }
        SetNaturalSize(Mathf.RoundToInt(tex.width * _UVRect.width), Mathf.RoundToInt(tex.height * _UVRect.height));
    }

    #region The game's loaders

    public void SetTexture(AssetReference assetRef, string textureName)
    {
        SetTexture(assetRef, textureName, AssetResourceType.Texture);
    }

    /// <summary>
    /// Shows the texture loaded from the asset reference. The reference is held (grabbed) while the
    /// widget shows it and released when another one replaces it, ClearTextureAssetRef or OnDestroy.
    /// </summary>
    public void SetTexture(AssetReference assetRef, string textureName, AssetResourceType resType)
    {
        ++_LoadRequest;
        if (assetRef == null)
        {
            ClearTextureAssetRef();
            mainTexture = null;
            return;
        }
        Texture tex = assetRef.LoadFromAssetBundle(textureName, resType) as Texture;
        if (assetRef != _AssetRef)
        {
            assetRef.ManualGrab();
            ClearTextureAssetRef();
            _AssetRef = assetRef;
        }
        mainTexture = tex;
    }

    /// <summary>
    /// Loads the bundle at path in the background, then shows its texture; a later load request on
    /// this widget wins over an earlier one still in flight.
    /// </summary>
    public void SetTextureAsync(string path, string textureName, AssetResourceType resType)
    {
        int request = ++_LoadRequest;
        AssetManager.AsyncLoadAssetBundle(path, (Action<AssetReference>)(assetRef =>
        {
            if (this == null || request != _LoadRequest)
            {
                return;
            }
            SetTexture(assetRef, textureName, resType);
        }));
    }

    /// <summary>
    /// Releases the asset reference the texture came from.
    /// </summary>
    public void ClearTextureAssetRef()
    {
        if (_AssetRef != null)
        {
            AssetManager.UnGrabAsset(ref _AssetRef);
        }
    }

    /// <summary>
    /// Downloads an image and shows it; the Lua callback gets true or false.
    /// </summary>
    public void SetTextureByUrl(string url, SLua.LuaFunction callBack)
    {
        int request = ++_LoadRequest;
        if (!cachedGameObject.activeInHierarchy)
        {
            Answer(callBack, false);
            return;
        }
        StartCoroutine(CoroutineLoadUrl(request, url, null, callBack));
    }

    /// <summary>
    /// Shows the image cached at path (relative paths are under the persistent data folder) or, when
    /// it is not there, downloads it from url, stores the downloaded bytes at path and shows it. The
    /// format names the image type ("png", "jpg"): a file name without extension gets it. The Lua
    /// callback gets true or false.
    /// </summary>
    public void SetOrDownloadTextureByUrl(string path, string url, string format, SLua.LuaFunction callBack)
    {
        int request = ++_LoadRequest;
        string file = path;
        if (!string.IsNullOrEmpty(file))
        {
            if (!Path.IsPathRooted(file))
            {
                file = Path.Combine(Application.persistentDataPath, file);
            }
            if (!string.IsNullOrEmpty(format) && string.IsNullOrEmpty(Path.GetExtension(file)))
            {
                file += "." + format.TrimStart('.');
            }
            if (File.Exists(file))
            {
                Texture2D tex = new Texture2D(2, 2);
                if (tex.LoadImage(File.ReadAllBytes(file)))
                {
                    ClearTextureAssetRef();
                    mainTexture = tex;
                    Answer(callBack, true);
                    return;
                }
            }
        }
        if (string.IsNullOrEmpty(url) || !cachedGameObject.activeInHierarchy)
        {
            Answer(callBack, false);
            return;
        }
        StartCoroutine(CoroutineLoadUrl(request, url, file, callBack));
    }

    IEnumerator CoroutineLoadUrl(int request, string url, string saveTo, SLua.LuaFunction callBack)
    {
        WWW www = new WWW(url);
        yield return www;
        if (request != _LoadRequest)
        {
            yield break;
        }
        bool ok = string.IsNullOrEmpty(www.error);
        Texture2D tex = null;
        if (ok)
        {
            tex = new Texture2D(2, 2);
            ok = tex.LoadImage(www.bytes);
        }
        if (ok)
        {
            if (!string.IsNullOrEmpty(saveTo))
            {
                try
                {
                    string dir = Path.GetDirectoryName(saveTo);
                    if (!string.IsNullOrEmpty(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    File.WriteAllBytes(saveTo, www.bytes);
                }
                catch (Exception e)
                {
                    Debug.LogWarning("UITexture: cannot store " + saveTo + ": " + e.Message);
                }
            }
            ClearTextureAssetRef();
            mainTexture = tex;
        }
        Answer(callBack, ok);
    }

    static void Answer(SLua.LuaFunction callBack, bool ok)
    {
        if (callBack != null)
        {
            callBack.call(ok);
        }
    }

    /// <summary>
    /// Shows only the part of the texture from pixel (startx, starty), newWidth by newHeight pixels
    /// (from the texture's bottom-left corner).
    /// </summary>
    public void SetTextureByAnchor(float startx, float starty, float newWidth, float newHeight)
    {
        Texture tex = mainTexture;
        if (tex == null || tex.width <= 0 || tex.height <= 0)
        {
            return;
        }
        uvRect = new Rect(startx / tex.width, starty / tex.height, newWidth / tex.width, newHeight / tex.height);
    }

    #endregion

    protected void Update()
    {
    }

    protected override void OnDestroy()
    {
        ++_LoadRequest;
        ClearTextureAssetRef();
        if (_RuntimeMaterial != null)
        {
            UnityEngine.Object.DestroyImmediate(_RuntimeMaterial);
            _RuntimeMaterial = null;
        }
        base.OnDestroy();
    }
}

// Stand-in for NGUI (UIAtlas, UISpriteData, UIFont): the sprite table of an atlas, its texture, and fonts.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int x = 0;
    public int y = 0;
    public int width = 0;
    public int height = 0;
    public int borderLeft = 0;
    public int borderRight = 0;
    public int borderTop = 0;
    public int borderBottom = 0;
    public int paddingLeft = 0;
    public int paddingRight = 0;
    public int paddingTop = 0;
    public int paddingBottom = 0;

    public bool hasBorder
    {
        get { return (borderLeft | borderRight | borderTop | borderBottom) != 0; }
    }

    public bool hasPadding
    {
        get { return (paddingLeft | paddingRight | paddingTop | paddingBottom) != 0; }
    }

    public void SetRect(int x, int y, int width, int height)
    {
        this.x = x;
        this.y = y;
        this.width = width;
        this.height = height;
    }

    public void SetPadding(int left, int bottom, int right, int top)
    {
        paddingLeft = left;
        paddingBottom = bottom;
        paddingRight = right;
        paddingTop = top;
    }

    public void SetBorder(int left, int bottom, int right, int top)
    {
        borderLeft = left;
        borderBottom = bottom;
        borderRight = right;
        borderTop = top;
    }

    public void CopyFrom(UISpriteData sd)
    {
        name = sd.name;
        SetRect(sd.x, sd.y, sd.width, sd.height);
        SetBorder(sd.borderLeft, sd.borderBottom, sd.borderRight, sd.borderTop);
        SetPadding(sd.paddingLeft, sd.paddingBottom, sd.paddingRight, sd.paddingTop);
    }
}

public class UIAtlas : MonoBehaviour
{
    [SerializeField] Material _Material;
    [SerializeField] List<UISpriteData> _Sprites = new List<UISpriteData>();
    [SerializeField] float _PixelSize = 1f;

    public Material spriteMaterial
    {
        get { return _Material; }
        set { _Material = value; }
    }

    /// <summary>
    /// The atlas image. The game swaps it for a skin: setting it makes a material when the atlas has
    /// none.
    /// </summary>
    public Texture texture
    {
        get { return _Material != null ? _Material.mainTexture : null; }
        set
        {
            if (_Material == null)
            {
                Shader sh = Shader.Find("Unlit/Transparent Colored");
                _Material = sh != null ? new Material(sh) : new Material((Shader)null);
            }
            _Material.mainTexture = value;
            MarkAsChanged();
        }
    }

    public List<UISpriteData> spriteList
    {
        get { return _Sprites; }
        set { _Sprites = value ?? new List<UISpriteData>(); }
    }

    public float pixelSize
    {
        get { return _PixelSize; }
        set { _PixelSize = value; }
    }

    public UISpriteData GetSprite(string spriteName)
    {
        if (string.IsNullOrEmpty(spriteName) || _Sprites == null)
        {
            return null;
        }
        foreach (UISpriteData sd in _Sprites)
        {
            if (sd != null && sd.name == spriteName)
            {
                return sd;
            }
        }
        return null;
    }

    public BetterList<string> GetListOfSprites()
    {
        BetterList<string> names = new BetterList<string>();
        foreach (UISpriteData sd in _Sprites)
        {
            if (sd != null)
            {
                names.Add(sd.name);
            }
        }
        return names;
    }

    /// <summary>
    /// Marks every sprite that uses this atlas as changed.
    /// </summary>
    public void MarkAsChanged()
    {
        foreach (UISprite sp in UnityEngine.Object.FindObjectsOfType<UISprite>())
        {
            if (sp.atlas == this)
            {
                sp.MarkAsChanged();
            }
        }
    }
}

public class UIFont : MonoBehaviour
{
    [SerializeField] Font _DynamicFont;
    [SerializeField] Material _Material;
    [SerializeField] int _DefaultSize = 16;
    [SerializeField] FontStyle _DynamicFontStyle = FontStyle.Normal;

    public Font dynamicFont
    {
        get { return _DynamicFont; }
        set { _DynamicFont = value; }
    }

    public bool isDynamic
    {
        get { return _DynamicFont != null; }
    }

    public Material material
    {
        get { return _DynamicFont != null ? _DynamicFont.material : _Material; }
        set { _Material = value; }
    }

    public int defaultSize
    {
        get { return _DefaultSize; }
        set { _DefaultSize = value; }
    }

    public FontStyle dynamicFontStyle
    {
        get { return _DynamicFontStyle; }
        set { _DynamicFontStyle = value; }
    }
}

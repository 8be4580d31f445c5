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
    public int paddingLeft = 0;
    public int paddingRight = 0;
    public int paddingTop = 0;
    public int paddingBottom = 0;
}

public class UIAtlas : MonoBehaviour
{
    [SerializeField] Material _Material;
    [SerializeField] List<UISpriteData> _Sprites = new List<UISpriteData>();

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

    public Font dynamicFont
    {
        get { return _DynamicFont; }
        set { _DynamicFont = value; }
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
}

// Stand-in for NGUI (UIBasicSprite, UISprite): sprite type and fill settings, atlas lookup and the atlas size.
using System;
using UnityEngine;

/// <summary>
/// Stores the sprite's type, fill direction, fill amount (clamped to 0..1), atlas and sprite name,
/// and marks the widget changed only when a setter gets a different value. The material and texture
/// are read from the atlas, and setting either throws. MakePixelPerfect sizes simple and filled
/// sprites to the atlas entry plus its padding.
/// </summary>
public abstract class UIBasicSprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
        Advanced,
    }

    public enum FillDirection
    {
        Horizontal,
        Vertical,
        Radial90,
        Radial180,
        Radial360,
    }

    public enum AdvancedType
    {
        Invisible,
        Sliced,
        Tiled,
    }

    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both,
    }

    [SerializeField] Type _Type = Type.Simple;
    [SerializeField] FillDirection _FillDirection = FillDirection.Radial360;
    [SerializeField] float _FillAmount = 1f;

    public virtual Type type
    {
        get { return _Type; }
        set
        {
            if (_Type != value)
            {
                _Type = value;
                MarkAsChanged();
            }
        }
    }

    public FillDirection fillDirection
    {
        get { return _FillDirection; }
        set
        {
            if (_FillDirection != value)
            {
                _FillDirection = value;
                MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// Filled part of the sprite, clamped to 0..1.
    /// </summary>
    public float fillAmount
    {
        get { return _FillAmount; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (_FillAmount != v)
            {
                _FillAmount = v;
                MarkAsChanged();
            }
        }
    }
}

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas _Atlas;
    [SerializeField] string _SpriteName;

    public UIAtlas atlas
    {
        get { return _Atlas; }
        set
        {
            if (_Atlas != value)
            {
                _Atlas = value;
                MarkAsChanged();
            }
        }
    }

    public string spriteName
    {
        get { return _SpriteName; }
        set
        {
            if (_SpriteName != value)
            {
                _SpriteName = value;
                MarkAsChanged();
            }
        }
    }

    public override Material material
    {
        get { return _Atlas != null ? _Atlas.spriteMaterial : null; }
        set { throw new NotSupportedException("The material of a sprite comes from its atlas."); }
    }

    public override Texture mainTexture
    {
        get { return _Atlas != null ? _Atlas.texture : null; }
        set { throw new NotSupportedException("The texture of a sprite comes from its atlas."); }
    }

    /// <summary>
    /// The atlas entry named spriteName, or null.
    /// </summary>
    public UISpriteData GetAtlasSprite()
    {
        if (_Atlas == null || string.IsNullOrEmpty(_SpriteName))
        {
            return null;
        }
        return _Atlas.GetSprite(_SpriteName);
    }

    /// <summary>
    /// Simple and filled sprites take the atlas entry's size with its padding; sliced, tiled and
    /// advanced ones keep their size.
    /// </summary>
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        UISpriteData sp = GetAtlasSprite();
        if (sp == null)
        {
            return;
        }
        Type t = type;
        if (t == Type.Simple || t == Type.Filled)
        {
            SetNaturalSize(sp.width + sp.paddingLeft + sp.paddingRight, sp.height + sp.paddingTop + sp.paddingBottom);
        }
    }
}

/*
 * Lets Lua scripts, through this SLua-exported class, create sprite widgets and read or change a
 * sprite's image name, atlas, fill, draw type and size. Every operation finds the UISprite with
 * GameWindow.GetWindowControl from a window handle and a control handle. Each method ending in N
 * first turns a control name into that handle with GameWindowWrap.GetControlByKey, then forwards
 * to the handle-based method of the same name. When the lookup yields no sprite, setters do
 * nothing and getters return null or Vector2.zero, so calls on a missing control fail silently.
 */
using SLua;
using System;
using UMG;
using UnityEngine;

[CustomLuaClass]
public class UISpriteWrap : UIWidgetWrap
{

    /// <summary>
    /// 创建子控件
    /// </summary>
    public static int CreateAsChild( int wndHandle, int parentHandle, string ctrlName )
    {
        // Creation goes through the shared generic helper with UISprite as the component type, and
        // its int result is returned unchanged.
        return UIControlWrap.CreateAsChild<UISprite>( wndHandle, parentHandle, ctrlName );
    }

    public static void SetSpriteNameN( int wndHandle, string ctrlName, string spriteName )
    {
        SetSpriteName( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ), spriteName );
    }

    public static void SetSpriteName( int wndHandle, int ctrlHandle, string spriteName )
    {
        var tmp = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( tmp != null )
        {
            tmp.spriteName = spriteName;
            // Anchors are updated in the same call, right after the name change, so the anchored
            // layout is recomputed for the new sprite.
            tmp.UpdateAnchors();
        }
    }

    public static string GetSpriteNameN( int wndHandle, string ctrlName )
    {
        return GetSpriteName( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ) );
    }

    public static string GetSpriteName( int wndHandle, int ctrlHandle )
    {
        var tmp = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( tmp != null )
        {
            return tmp.spriteName;
        }

        // null here means no UISprite was found for the two handles.
        return null;
    }


    public static void SetAltas( int wndHandle, int ctrlHandle, string atlasName )
    {
        // A null or empty atlas name leaves the current atlas untouched rather than clearing it.
        if( string.IsNullOrEmpty( atlasName ) )
        {
            return;
        }
        var tmp = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( tmp != null )
        {
            // The atlas is looked up by name through UIAtlasUtil and assigned as that lookup
            // returns it.
            UIAtlas atlas = UIAtlasUtil.GetAtlas( atlasName );
            tmp.atlas = atlas;
        }
    }

    public static UIAtlas GetSpriteAtlas( int wndHandle, int ctrlHandle )
    {
        var c = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return null;
        }
        return c.atlas;
    }

    public static void SetSpriteAtlas( int wndHandle, int ctrlHandle, UIAtlas atlas )
    {
        var c = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( c != null )
        {
            c.atlas = atlas;
        }
    }

    public static void SetSpriteAtlas2( int wndHandle, int ctrlHandle, int atlasHandle )
    {
        var c = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return;
        }
        // The atlas handle is resolved in the same window as the sprite, so both must belong to
        // wndHandle. A null atlas leaves the sprite's atlas unchanged, whereas SetSpriteAtlas
        // assigns whatever it is given.
        var atlas = GameWindow.GetWindowControl<UIAtlas>( wndHandle, atlasHandle );
        if( atlas != null )
        {
            c.atlas = atlas;
        }
    }

    public static void SetGaugeValueN( int wndHandle, string ctrlName, UIBasicSprite.FillDirection dir, float ratio )
    {
        SetGaugeValue( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ), dir, ratio );
    }

    public static void SetGaugeValue( int wndHandle, int ctrlHandle, UIBasicSprite.FillDirection dir, float ratio )
    {
        var Obj = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( null != Obj )
        {
            // Direction is set before the amount, and ratio is passed through to fillAmount as
            // given.
            Obj.fillDirection = dir;
            Obj.fillAmount = ratio;
        }
    }

    public static void SetTypeN( int wndHandle, string ctrlName, UIBasicSprite.Type type )
    {
        SetType( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ), type );
    }

    public static void SetType( int wndHandle, int ctrlHandle, UIBasicSprite.Type type )
    {
        var Obj = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( Obj != null )
        {
            Obj.type = type;
        }
    }

    public static Vector2 GetAtlasSizeN( int wndHandle, string ctrlName )
    {
        return GetAtlasSize( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ) );
    }

    public static Vector2 GetAtlasSize( int wndHandle, int ctrlHandle )
    {
        var c = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return Vector2.zero;
        }
        // The size comes from the atlas entry for the current sprite name, not from the widget's
        // displayed size. For example, an entry of 64 by 32 returns (64, 32) even when the widget
        // is stretched to 128 by 128.
        var atlasData = c.GetAtlasSprite();
        if( atlasData == null )
        {
            return Vector2.zero;
        }
        return new Vector2( atlasData.width, atlasData.height );
    }

    public static void ResetSizeN( int wndHandle, string ctrlName )
    {
        ResetSize( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ) );
    }

    public static void ResetSize( int wndHandle, int ctrlHandle )
    {
        var c = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return;
        }
        var atlasData = c.GetAtlasSprite();
        if( atlasData == null )
        {
            return;
        }
        // The widget is set to the entry's raw width and height, then MakePixelPerfect adjusts it.
        // If the sprite has no atlas entry, the size is left as it is.
        int width = atlasData.width;
        int heigth = atlasData.height;
        c.width = width;
        c.height = heigth;
        c.MakePixelPerfect();
    }

    public static void ResetSizeByHeightN( int wndHandle, string ctrlName )
    {
        ResetSizeByHeight( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ) );
    }

    public static void ResetSizeByHeight( int wndHandle, int ctrlHandle )
    {
        var c = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return;
        }
        var atlasData = c.GetAtlasSprite();
        if( atlasData == null )
        {
            return;
        }
        // The current height is kept as the target. MakePixelPerfect is used only to learn the
        // natural size, and the width is then scaled to keep that aspect ratio. For example, a
        // target height of 50 and a natural size of 80 by 40 give a width of 80 * 50 / 40 = 100.
        // Multiplying before dividing keeps integer precision, but the result still truncates: 30
        // * 50 / 40 = 37.
        int targetHeight = c.height;
        c.MakePixelPerfect();
        int originWidth = c.width;
        int originHeight = c.height;
        c.width = originWidth * targetHeight / originHeight;
        c.height = targetHeight;
        // The widget is marked changed so it redraws with the width and height assigned directly
        // above.
        c.MarkAsChanged();
    }

    public static void SetFillAmountN( int wndHandle, string ctrlName, double fillAmount )
    {
        SetFillAmount( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ), fillAmount );
    }

    /// <summary>
    /// 设置填充值
    /// </summary>
    public static void SetFillAmount( int wndHandle, int ctrlHandle, double fillAmount )
    {
        var Obj = GameWindow.GetWindowControl<UISprite>( wndHandle, ctrlHandle );
        if( Obj != null )
        {
            // The double passed in from Lua is narrowed to float. Unlike SetGaugeValue, this
            // leaves the fill direction as it is.
            Obj.fillAmount = (float)fillAmount;
        }
    }
}

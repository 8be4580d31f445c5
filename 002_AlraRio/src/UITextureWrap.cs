/*
 * Gives Lua scripts operations on UITexture widgets: creating them, loading textures from asset
 * references, paths or URLs, clearing them, sizing the widget to its texture, swapping the shader
 * and reading the texture back. Each method resolves the widget with GameWindow.GetWindowControl
 * from a window handle and a control handle. The N variants first map a control name to a handle
 * through GameWindowWrap.GetControlByKey. Loading and downloading are passed straight to the
 * widget's own methods, so timing and callbacks are handled there. A missing widget makes setters
 * return silently and getters return null, false or Vector2.zero.
 */
using SLua;
using UnityEngine;


[CustomLuaClass]
public class UITextureWrap : UIWidgetWrap
{
    /// <summary>
    /// 创建子控件
    /// </summary>
    public static int CreateAsChild( int wndHandle, int parentHandle, string ctrlName )
    {
        // Creation goes through the shared generic helper with UITexture as the component type.
        return UIControlWrap.CreateAsChild<UITexture>( wndHandle, parentHandle, ctrlName );
    }

    public static void SetTextureN( int wndHandle, string ctrlName, AssetReference assetRef, string texureName, AssetResourceType resType )
    {
        SetTexture( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ), assetRef, texureName, resType );
    }

    public static void SetTexture( int wndHandle, int ctrlHandle, AssetReference assetRef, string texureName, AssetResourceType resType )
    {
        var c = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return;
        }
        // The asset reference, texture name and resource type are handed to the widget unchanged;
        // this wrapper only guards against a missing control.
        c.SetTexture( assetRef, texureName, resType );
    }

    public static void SetTextureAsyncN( int wndHandle, string ctrlName, string path, string textureName, AssetResourceType resType )
    {
        SetTextureAsync( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ), path, textureName, resType );
    }

    public static void SetTextureAsync( int wndHandle, int ctrlHandle, string path, string textureName, AssetResourceType resType )
    {
        var c = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return;
        }
        // Loading is delegated to the widget's SetTextureAsync with the path, name and type as
        // given.
        c.SetTextureAsync( path, textureName, resType );
    }

    public static void ClearTextureN( int wndHandle, string ctrlName, bool deactiveCtrl )
    {
        ClearTexture( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ), deactiveCtrl );
    }

    public static void ClearTexture( int wndHandle, int ctrlHandle, bool deactiveCtrl )
    {
        var c = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return;
        }

        // The displayed texture is dropped first, then the widget's stored asset reference is
        // cleared. Deactivating the GameObject is optional and happens last.
        c.mainTexture = null;
        c.ClearTextureAssetRef();

        if( deactiveCtrl )
            c.gameObject.SetActive( false );
    }


    public static void ResetSizeN( int wndHandle, string ctrlName )
    {
        ResetSize( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ) );
    }

    public static void ResetSize( int wndHandle, int ctrlHandle )
    {
        var tmp = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        if( tmp == null )
        {
            return;
        }

        // Sizing reads mainTexture as any Texture type, not only Texture2D. With no texture, the
        // widget keeps its current size.
        var tex2d = tmp.mainTexture;
        if( tex2d == null )
        {
            return;
        }

        // The widget takes the texture's pixel size, and MakePixelPerfect then adjusts it.
        int width = tex2d.width;
        int heigth = tex2d.height;
        tmp.width = width;
        tmp.height = heigth;
        tmp.MakePixelPerfect();
    }

    public static Vector2 GetTextureSize( int wndHandle, int ctrlHandle )
    {
        var tmp = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        if( tmp == null )
        {
            return Vector2.zero;
        }

        // Like ResetSize, this accepts any Texture type, so it can report a size where GetRawSize
        // returns zero.
        var tex2d = tmp.mainTexture;
        if( tex2d == null )
        {
            return Vector2.zero;
        }

        int width = tex2d.width;
        int heigth = tex2d.height;
        return new Vector2( width, heigth );
    }

    public static void SetShaderN( int wndHandle, string ctrlName, string shaderPath )
    {
        SetShader( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ), shaderPath );
    }

    public static void SetShader( int wndHandle, int ctrlHandle, string shaderPath )
    {
        var c = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return;
        }
        // The shader is looked up in ShaderCache by path and assigned as returned.
        var find = ShaderCache.Find( shaderPath );
        c.shader = find;
    }

    public static byte[] GetEncodedTexture( int wndHandle, int ctrlHandle )
    {
        var c = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        if( c == null || c.mainTexture == null )
        {
            return null;
        }

        // Only a Texture2D is encoded. Any other texture type returns null without a warning.
        var tmpTex = c.mainTexture as Texture2D;
        if( tmpTex == null )
        {
            return null;
        }
        // Only ARGB32 and RGB24 are encoded to PNG bytes. Any other format logs a warning and
        // returns null.
        if( tmpTex.format == TextureFormat.ARGB32 || tmpTex.format == TextureFormat.RGB24 )
        {
            return tmpTex.EncodeToPNG();
        }
        else
        {
            Debug.LogWarning( "Encoded Texture must format in ARGB32 or RGB24" );
        }
        return null;
    }

    public static bool HasTexture( int wndHandle, int ctrlHandle )
    {
        var c = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        // This is the same existence check that guards GetEncodedTexture and SetTextureByAnchor.
        if( c == null || c.mainTexture == null )
        {
            return false;
        }
        return true;
    }

    public static void SetTextureFromUrl( int wndHandle, int ctrlHandle, string url, LuaFunction CallBack )
    {
        var c = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return;
        }
        // The URL and the Lua callback are handed to the widget. When the control is missing, this
        // wrapper returns without calling CallBack.
        c.SetTextureByUrl( url, CallBack );
    }

    public static void SetTextureByAnchor( int wndHandle, int ctrlHandle, float startx, float starty, float newWidth, float newHeight )
    {
        var c = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        // A texture must already be present. The start point and new size are passed on untouched.
        if( c == null || c.mainTexture == null )
        {
            return;
        }
        c.SetTextureByAnchor( startx, starty, newWidth, newHeight );
    }

    public static void SetOrDownloadTextureByUrl( int wndHandle, int ctrlHandle, string path, string url, string format, LuaFunction CallBack )
    {
        var c = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return;
        }
        // All four values are forwarded unchanged to the widget's method of the same name.
        c.SetOrDownloadTextureByUrl( path, url, format, CallBack );
    }

    public static Vector2 GetRawSize( int wndHandle, int ctrlHandle )
    {
        var c = GameWindow.GetWindowControl<UITexture>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return Vector2.zero;
        }
        // Unlike GetTextureSize, only a Texture2D counts here. Any other Texture type yields
        // Vector2.zero.
        var tmpTex = c.mainTexture as Texture2D;
        if( tmpTex == null )
        {
            return Vector2.zero;
        }

        return new Vector2( tmpTex.width, tmpTex.height );
    }
}

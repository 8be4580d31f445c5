/*
 * Lets Lua swap the texture of an atlas. ReplaceTexture loads the atlas object and a named texture
 * from two asset references, assigns the texture to the atlas's UIAtlas and registers that atlas
 * with UIAtlasUtil. It logs an error and stops when either reference or the loaded atlas object is
 * null. GetAtals returns an atlas control found by window and control handles.
 */
using UnityEngine;
using SLua;

/// <summary>
/// Lua控制的UIAtlas,主要用于换肤
/// </summary>
[CustomLuaClass]
public class UIAtlasWrap
{
    public static void ReplaceTexture(AssetReference atlasAssetRef, AssetReference texAssetRef, string textureName)
    {
        if (atlasAssetRef == null || texAssetRef == null)
        {
            Debug.LogError("-----UIAtlasWrap.ReplaceTexture  atlas:" + atlasAssetRef + "   tex:" + texAssetRef);
            return;
        }


        // The atlas is loaded without a name, as a GameObject, while the texture below is loaded
        // by textureName from its own reference.
        GameObject goAtlas = atlasAssetRef.LoadFromAssetBundle(null, AssetResourceType.GameObject) as GameObject;
        if (goAtlas != null)
        {
            UIAtlas atlas = goAtlas.GetComponent<UIAtlas>();
            atlas.texture = texAssetRef.LoadFromAssetBundle(textureName, AssetResourceType.Texture) as Texture ;
            // The atlas is registered with UIAtlasUtil after its texture has been set.
            UIAtlasUtil.AddAtlas(atlas);
        }
        else
        {
            Debug.LogError("-----UIAtlasWrap.ReplaceTexture  goAtlas is null:" + atlasAssetRef.assetPath);
        }
    }

    public static UIAtlas GetAtals(int wndHandle, int ctrlHandle)
    {
        return GameWindow.GetWindowControl<UIAtlas>(wndHandle, ctrlHandle);
    }
}

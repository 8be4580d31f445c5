/*
 * Swaps UI fonts at runtime for Lua callers. Dynamic TTF fonts are loaded from asset bundles and
 * put into the dynamicFont of a UIFont, whether that UIFont sits on the system-font prefab under
 * Resources, on a bundled prefab, or on a window control. Bitmap fonts are instead assigned to one
 * UILabel or to every UILabel under a control. SetFontFontNames edits the font-name list of a
 * bundled font's dynamic font.
 */
using System;
using UnityEngine;

[CustomLuaClass]
public class FontWrap
{
    public static void ReplaceSystemFont(AssetReference srdFontAssetRef, string replaceSrcFontName)
    {
        var go = Resources.Load<GameObject>("Replace/SystemFont");
        if (go != null)
        {
            var font = go.GetComponent<UIFont>();
            if (font != null)
            {
                // The `as` cast yields null when the loaded asset is not a Font, and that null is
                // assigned as the dynamic font.
                font.dynamicFont = srdFontAssetRef.LoadFromAssetBundle(replaceSrcFontName, AssetResourceType.FontTTF) as UnityEngine.Font;
            }
            // The system-font prefab is handed to GameInit even when it has no UIFont, and the
            // hard cast throws if AppHolder is not a GameInit.
            var gameInit = (GameInit)AppMain.Instance.AppHolder;
            gameInit.SystemFont = go;
        }
    }
    //替换AssetBundle文件路径的unity prefab上UIfont中所指向的字体
    public static void ReplaceBundleFont(AssetReference destFontAssetRef, string destFontName, AssetReference srcFontAssetRef, string replaceSrcFontName)
    {
        var fontGo = destFontAssetRef.LoadFromAssetBundle(destFontName, AssetResourceType.GameObject) as GameObject;
        if (fontGo != null)
        {
            var font = fontGo.GetComponent<UIFont>();
            if (font != null)
            {
                font.dynamicFont = srcFontAssetRef.LoadFromAssetBundle(replaceSrcFontName, AssetResourceType.FontTTF) as UnityEngine.Font;
            }
        }
    }
    //替换gameobject上的UIFont字体
    public static void ReplaceGameObjectFont(int wndHandle, int fontGameObjectHandle, AssetReference srcFontAssetRef, string replaceSrcFontName)
    {
        //变更游戏窗口prefab身上的字体
        var font = GameWindow.GetWindowControl<UIFont>(wndHandle, fontGameObjectHandle);
        if (font != null)
        {
            font.dynamicFont = srcFontAssetRef.LoadFromAssetBundle(replaceSrcFontName, AssetResourceType.FontTTF) as UnityEngine.Font;
        }
    }
    //替换LabelUI字体
    public static void ReplaceLabelUIFont(int wndHandle, int ctrlHandle, AssetReference fontAssetRef, string assetName)
    {
        var lableUI = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (lableUI == null)
        {
            return;
        }
        var fontGo = fontAssetRef.LoadFromAssetBundle(assetName, AssetResourceType.GameObject) as GameObject;
        var font = fontGo.GetComponent<UIFont>();
        // The label takes the UIFont component of the bundled prefab as its bitmap font.
        lableUI.bitmapFont = font;
    }

    public static void ReplaceAllLabelUIFont(int wndHandle, int parentHanel, AssetReference fontAssetRef, string assetName)
    {
        var go = GameWindow.GetWindowControl(wndHandle, parentHanel);
        if (go == null)
        {
            return;
        }
        var lableList = GameKit.GameObjectUtil.GetComponentsInChildren<UILabel>(go);
        // The font prefab is loaded once, and every label found beneath the control shares the
        // same UIFont.
        var fontGo = fontAssetRef.LoadFromAssetBundle(assetName, AssetResourceType.GameObject) as GameObject;
        var font = fontGo.GetComponent<UIFont>();
        foreach (var item in lableList)
        {
            item.bitmapFont = font;
        }
    }

    public static void SetFontFontNames(AssetReference fontRef, string assetName, string fontNames)
    {
        try
        {
            var fontGo = fontRef.LoadFromAssetBundle(assetName, AssetResourceType.GameObject) as GameObject;
            var font = fontGo.GetComponent<UIFont>();
            // Split does not trim, so "Arial, SimHei" yields "Arial" and " SimHei" with a leading
            // space.
            var fontNameList = fontNames.Split(',');
            font.dynamicFont.fontNames = fontNameList;
        }
        catch (Exception e)
        {
            // Any failure, such as a null prefab or component, is only logged, and the method
            // returns normally.
            Debug.LogError(e + "\n" + e.StackTrace);
        }
    }
}

/*
 * Static bridge exposed to Lua: it loads a language's text asset into Localization, selects the
 * active language, and looks up strings, returning "miss " plus the key when no text is found.
 */
using UnityEngine;

[CustomLuaClass]
public class GameLocalizationWrap
{
    /// <summary>
    /// Set true after a load with a non-null asset reference, even when no text asset was found.
    /// </summary>
    public static bool LoadEnded = false;

    public GameLocalizationWrap()
    {
        
    }

    public static void LoadLanguage(string lang, AssetReference assetRef, string name)
    {
        if (assetRef == null)
        {
            return;
        }

        var resData = assetRef.LoadFromAssetBundle(name, AssetResourceType.TextAsset) as TextAsset;
        if (resData != null)
        {
            var dataBytes = System.Text.Encoding.UTF8.GetBytes(resData.text);
            Localization.Set(lang, dataBytes);
        }
        LoadEnded = true;
    }

    public static void SelectLanguage(string language)
    {
        Localization.language = language;
    }

    public static string Get(string key)
    {
        var result = Localization.Get(key);
        return string.IsNullOrEmpty(result) ? "miss " + key : result;
    }

    public static string Format(string key, params string[] values)
    {
        var result = Localization.Get(key);
        // Missing keys skip string.Format, so key "x" gives "miss x".
        return string.IsNullOrEmpty(result) ? "miss " + key : string.Format(result, values);
    }
}

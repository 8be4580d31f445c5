/*
 * Lets Lua fill in a reused list item by addressing its children by key. Each method maps the item
 * handle and a key to a child handle with GameWindowWrap.GetControlChildByKey, stops when that
 * returns -1, and forwards to the label, texture, sprite, button, control or widget wrapper. The
 * click helpers clear the child's click handlers before adding the new one: AddButtonClick clears
 * through UIButtonWrap, AddTouchClick through UIControlWrap. SetDragEnabled works differently from
 * the others and takes no key.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class UIReuseContentItemWrap
{



    public static void SetTextKey(int wndHandle, int ctrlHandle, string key, string contentKey)
    {
        int c = GameWindowWrap.GetControlChildByKey(wndHandle, ctrlHandle, key);
        if (c == -1)
        {
            return;
        }
        UILabelWrap.SetTextKey(wndHandle, c, contentKey);
    }

    public static void SetText(int wndHandle, int ctrlHandle, string key, string content)
    {
        int c = GameWindowWrap.GetControlChildByKey(wndHandle, ctrlHandle, key);
        if (c == -1)
        {
            return;
        }
        UILabelWrap.SetText(wndHandle, c, content);
    }

    public static void SetTexture(int wndHandle, int ctrlHandle, string key, string textureKey, AssetResourceType resType)
    {
        int c = GameWindowWrap.GetControlChildByKey(wndHandle, ctrlHandle, key);
        if (c == -1)
        {
            return;
        }

        // string.Empty is passed as the fourth argument and resType is passed through unchanged.
        UITextureWrap.SetTextureAsync(wndHandle, c, textureKey,string.Empty,resType);
    }

    public static void SetSprite(int wndHandle, int ctrlHandle, string key, string spriteName, string atlasesName = null)
    {
        int c = GameWindowWrap.GetControlChildByKey(wndHandle, ctrlHandle, key);
        if (c == -1)
        {
            return;
        }
        // The atlas is set before the sprite name, so the name applies to the chosen atlas;
        // atlasesName is null when Lua leaves it out.
        UISpriteWrap.SetAltas(wndHandle,c , atlasesName);
        UISpriteWrap.SetSpriteName(wndHandle, c, spriteName);
    }

    public static void SetButtionEnabled(int wndHandle, int ctrlHandle, string key, bool enabled)
    {
        int c = GameWindowWrap.GetControlChildByKey(wndHandle, ctrlHandle, key);
        if (c == -1)
        {
            return;
        }
        UIButtonWrap.SetEnabled(wndHandle, c, enabled);
    }

    public static void AddButtonClick(int wndHandle, int ctrlHandle, string key, LuaFunction luaFunction)
    {
        int c = GameWindowWrap.GetControlChildByKey(wndHandle, ctrlHandle, key);
        if (c == -1)
        {
            return;
        }
        UIButtonWrap.ClearOnClick(wndHandle, c);
        UIControlWrap.AddOnClick(wndHandle, c, luaFunction);
    }

    public static void AddTouchClick(int wndHandle, int ctrlHandle, string key, LuaFunction luaFunction)
    {
        int c = GameWindowWrap.GetControlChildByKey(wndHandle, ctrlHandle, key);
        if (c == -1)
        {
            return;
        }
        UIControlWrap.ClearOnClick(wndHandle, c);
        UIControlWrap.AddOnClick(wndHandle, c, luaFunction);
    }

    public static void SetActive(int wndHandle, int ctrlHandle, string key, bool value)
    {
        int c = GameWindowWrap.GetControlChildByKey(wndHandle, ctrlHandle, key);
        if (c == -1)
        {
            return;
        }
        UIControlWrap.SetActive(wndHandle, c, value);
    }

    public static void MakePixelPerfect(int wndHandle, int ctrlHandle, string key)
    {
        int c = GameWindowWrap.GetControlChildByKey(wndHandle, ctrlHandle, key);
        if (c == -1)
        {
            return;
        }
        UIWidgetWrap.MakePixelPerfect(wndHandle, c);
    }

    public static void SetDragEnabled(int wndHandle, int ctrlHandle, bool value) 
    {
        // Here the control handle alone is resolved with GameWindow.GetObject, wndHandle is not
        // used, and the UIDragScrollView on that object itself is switched on or off.
        var obj = GameWindow.GetObject(ctrlHandle);
        if (obj == null)
            return;    
        var comp = obj.GetComponent<UIDragScrollView>();
        if (comp == null)
            return;
        comp.enabled = value; 
    }
}

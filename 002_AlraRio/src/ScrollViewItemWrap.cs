/*
 * Exposes a ScrollViewItem to Lua through window and control handles. Each handle method looks the
 * item up with GameWindow.GetWindowControl and then forwards the call to the item; when the item
 * is missing, it does nothing or returns 0, false or -1. Each method ending in N takes a control
 * name instead, turns it into a handle with GameWindowWrap.GetControlByKey and calls its handle
 * twin, so both forms behave alike. The string key arguments pick a part inside the item, and the
 * item resolves that part itself. The last two methods act on any control's GameObject, switching
 * its UIDragScrollView off or on.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class ScrollViewItemWrap
{
    public static float GetItemWidth(int wndHandle, int ctrlHandle)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            // A missing item returns 0, which cannot be told apart from an item whose width really
            // is 0.
            return 0;
        }

        return scrollViewItem.ItemWidth;
    }

    public static float GetItemHeight(int wndHandle, int ctrlHandle)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return 0;
        }

        return scrollViewItem.ItemHeight;
    }

    public static void RegisterLazyInitN(int wndHandle, string ctrlName, LuaFunction luaFuncxt)
    {
        // The handle from the name lookup is passed on unchecked; if it leads to no item, the call
        // does nothing.
        RegisterLazyInit(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), luaFuncxt);
    }

    public static void RegisterLazyInit(int wndHandle, int ctrlHandle, LuaFunction luaFunc)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        // The Lua function is handed to the item, which decides when to call it.
        scrollViewItem.RegisterLazyInit(luaFunc);
    }

    public static void RegisterInitStateChangedN(int wndHandle, string ctrlName, LuaFunction luaFunc)
    {
        RegisterInitStateChanged(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), luaFunc);
    }

    public static void RegisterInitStateChanged(int wndHandle, int ctrlHandle, LuaFunction luaFunc)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        scrollViewItem.RegisterInitStateChanged(luaFunc);
    }

    public static void RegisterViewEventN(int wndHandle, string ctrlName, string eventName, LuaFunction luaFunction)
    {
        RegisterViewEvent(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), eventName, luaFunction);
    }
    public static void RegisterViewEvent(int wndHandle, int ctrlHandle, string eventName, LuaFunction luaFunction)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        // The item stores the event name and function, and decides which events it raises.
        scrollViewItem.RegisterViewEvent(eventName, luaFunction);
    }

    /// <summary>
    /// The content is a localization key, translated as UILabelWrap.SetTextKey does.
    /// </summary>
    public static void SetTextKeyN(int wndHandle, string ctrlName, string key, string contentKey)
    {
        SetTextKey(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), key, contentKey);
    }

    public static void SetTextKey(int wndHandle, int ctrlHandle, string key, string contentKey)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        // The content key is first translated through GameLocalizationWrap.Get, so the item's
        // SetText receives display text, the same path SetText takes with text given directly.
        scrollViewItem.SetText(key, GameLocalizationWrap.Get(contentKey));
    }

    public static void SetTextN(int wndHandle, string ctrlName, string key, string content)
    {
        SetText(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), key, content);
    }

    public static void SetText(int wndHandle, int ctrlHandle, string key, string content)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        scrollViewItem.SetText(key, content);
    }

    public static void SetTextureN(int wndHandle, string ctrlName, string key, string textureKey, AssetResourceType resType)
    {
        SetTexture(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), key, textureKey, resType);
    }

    public static void SetTexture(int wndHandle, int ctrlHandle, string key, string textureKey, AssetResourceType resType)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        // resType is passed on unchanged and tells the item which kind of asset textureKey refers
        // to.
        scrollViewItem.SetTexture(key, textureKey, resType);
    }

    public static void SetSpriteN(int wndHandle, string ctrlName, string key, string spriteName, string atlasName = null)
    {
        // atlasName defaults to null and reaches the item unchanged, so the item decides what a
        // missing atlas name means.
        SetSprite(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), key, spriteName, atlasName);
    }

    public static void SetSprite(int wndHandle, int ctrlHandle, string key, string spriteName, string atlasesName = null)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        scrollViewItem.SetSprite(key, spriteName, atlasesName);
    }

    public static void SetButtionEnabledN(int wndHandle, string ctrlName, string key, bool enabled)
    {
        SetButtionEnabled(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), key, enabled);
    }

    public static void SetButtionEnabled(int wndHandle, int ctrlHandle, string key, bool enabled)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        // The key picks which button inside the item is enabled or disabled.
        scrollViewItem.SetButtionEnabled(key, enabled);
    }

    public static void RegisterButtonEventN(int wndHandle, string ctrlName, string key, LuaFunction luaFunction)
    {
        RegisterButtonEvent(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), key, luaFunction);
    }

    public static void RegisterButtonEvent(int wndHandle, int ctrlHandle, string key, LuaFunction luaFunction)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        scrollViewItem.RegisterButtonEvent(key, luaFunction);
    }

    public static void SwitchSelectedN(int wndHandle, string ctrlName)
    {
        SwitchSelected(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName));
    }

    public static void SwitchSelected(int wndHandle, int ctrlHandle)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        // The item flips its own selection state, while SetSelected writes a given value.
        scrollViewItem.SwitchSelected();
    }

    public static void SetSelectedN(int wndHandle, string ctrlName, bool value)
    {
        SetSelected(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), value);
    }

    public static void SetSelected(int wndHandle, int ctrlHandle, bool value)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        // Writes the IsSelected property directly, so setting the same value twice is passed
        // through both times.
        scrollViewItem.IsSelected = value;
    }

    public static bool IsSelectedN(int wndHandle, string ctrlName)
    {
        return IsSelected(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName));
    }

    public static bool IsSelected(int wndHandle, int ctrlHandle)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            // A missing item reads as not selected.
            return false;
        }
        return scrollViewItem.IsSelected;
    }

    public static void SetActiveN(int wndHandle, string ctrlName, string key, bool value)
    {
        SetActive(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), key, value);
    }

    public static void SetActive(int wndHandle, int ctrlHandle, string key, bool value)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }
        scrollViewItem.SetActive(key, value);
    }

    public static int GetGameObjectHandleN(int wndHandle, string ctrlName, string goName)
    {
        return GetGameObjectHandle(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), goName);
    }

    public static int GetGameObjectHandle(int wndHandle, int ctrlHandle, string goName)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return -1;
        }
        // goName names an object known to the item; a missing object returns -1, the same value as
        // a missing item, so callers cannot tell the two cases apart.
        GameObject go = scrollViewItem.GetGameObject(goName);
        if (go == null)
        {
            return -1;
        }
        GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
        // The item records wndHandle as its window before the object is registered with that
        // window, whose AddObject result is the handle Lua receives.
        scrollViewItem.WndHandle = wndHandle;
        return wnd.AddObject(go);
    }

    public static void MakePixelPerfectN(int wndHandle, string ctrlName, string key)
    {
        MakePixelPerfect(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), key);
    }

    public static void MakePixelPerfect(int wndHandle, int ctrlHandle, string key)
    {
        ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, ctrlHandle);
        if (scrollViewItem == null)
        {
            return;
        }

        // Only a part that comes back as a UIWidget is resized to its pixel-perfect size; any
        // other result is skipped silently.
        UIWidget widget = scrollViewItem.GetTableValue<UIWidget>(key);
        if (widget != null)
        {
            widget.MakePixelPerfect();
        }
    }

    public static void DisableDragScrollView(int wndHandle, int ctrlHandle)
    {
        // This uses the plain GameObject lookup, so it works on any control, not only on
        // ScrollViewItem ones; it has no N twin.
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        UIDragScrollView sv = go.GetComponent<UIDragScrollView>();
        if (sv == null)
        {
            // If the control has no UIDragScrollView there is nothing to disable, and none is
            // created.
            return;
        }

        sv.enabled = false;
    }

    public static void EnableDragScrollView(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }

        UIDragScrollView sv = go.GetComponent<UIDragScrollView>();
        if (sv == null)
        {
            // Unlike disabling, enabling adds a UIDragScrollView when the control has none, so
            // after this call the control always has an enabled one.
            sv = go.AddComponent<UIDragScrollView>();
        }

        sv.enabled = true;
    }
}

/*
 * Exposes panel clipping to Lua: the clip offset, the base and final clip regions, panel size,
 * view size, a floating widget, and clip-move listeners. The handle-based methods look up the
 * panel and fall back to zero vectors or -1 when it is absent; the N variants resolve a control
 * name first and forward. AddClipMoveEvent and RemoveClipMoveEvent work as a pair: the add side
 * subscribes anonymous handlers, and the remove side finds them again by the names they are given.
 */
using System;
using UnityEngine;

[CustomLuaClass]
public class UIPanelWrap : UIControlWrap {

    public static Vector2 GetClipOffsetN(int wndHandle, string ctrlName)
    {
        return GetClipOffset(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName));
    }

    /// <summary>
    /// 获取裁剪区域的偏移
    /// </summary>
    public static Vector2 GetClipOffset(int wndHandle, int ctrlHandle)
    {
        UIPanel comp = GameWindow.GetWindowControl<UIPanel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            // Vector3.zero converts implicitly to a zero Vector2 here.
            return Vector3.zero;
        }
        return comp.clipOffset;
    }

    public static void SetClipOffseteN(int wndHandle, string ctrlName, Vector2 clipOffset)
    {
        SetClipOffset(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), clipOffset);
    }

    /// <summary>
    /// 设置裁剪区域的偏移
    /// </summary>
    public static void SetClipOffset(int wndHandle, int ctrlHandle, Vector2 clipOffset)
    {
        UIPanel comp = GameWindow.GetWindowControl<UIPanel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.clipOffset = clipOffset;
    }

    /// <summary>
    /// 设置默认裁剪区域
    /// </summary>
    public static void SetBaseClipRegion(int wndHandle, int ctrlHandle, Vector4 range)
    {
        UIPanel comp = GameWindow.GetWindowControl<UIPanel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        // NGUI reads this Vector4 as centre x, centre y, width and height of the clip area.
        comp.baseClipRegion = range;
    }

    /// <summary>
    /// 获取默认裁剪区域
    /// </summary>
    public static Vector4 GetBaseClipRegion(int wndHandle, int ctrlHandle)
    {
        UIPanel comp = GameWindow.GetWindowControl<UIPanel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return Vector4.zero;
        }
        return comp.baseClipRegion;
    }

    /// <summary>
    /// 获取窗口的宽度
    /// </summary>
    public static float GetWidth(int wndHandle, int ctrlHandle)
    {
        UIPanel comp = GameWindow.GetWindowControl<UIPanel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            // -1 marks a missing panel and keeps it apart from a real size of zero.
            return -1;
        }
        return comp.width;
    }
    /// <summary>
    /// 获取窗口的高度
    /// </summary>
    public static float GetHeight(int wndHandle, int ctrlHandle)
    {
        UIPanel comp = GameWindow.GetWindowControl<UIPanel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return -1;
        }
        return comp.height;
    }

    /// <summary>
    /// 设置浮动控件
    /// </summary>
    public static void SetFloatWidget(int wndHandle, int panelHandle, int ctrlWndHandle, int ctrlHandle)
    {
        // The widget may belong to another window, given by ctrlWndHandle; only the panel is
        // null-checked, so SetFloatWidget receives whatever the widget lookup returns.
        UIPanel comp = GameWindow.GetWindowControl<UIPanel>(wndHandle, panelHandle);
        UIWidget widget = GameWindow.GetWindowControl<UIWidget>(ctrlWndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }

        comp.SetFloatWidget(widget);
    }

   
    public static void AddClipMoveEvent(int wndHandle, int ctrlHandle, SLua.LuaFunction func)
    {
        UIPanel ctrl = GameWindow.GetWindowControl<UIPanel>(wndHandle, ctrlHandle);
        if (ctrl == null)
        {
            return;
        }
        // The handler ignores its panel argument and reads clipOffset from the captured ctrl,
        // passing x and y to Lua as two numbers; every call subscribes one more handler.
        ctrl.onClipMove += (UIPanel panel) => {
            func.call(ctrl.clipOffset.x,ctrl.clipOffset.y);
        };
    }


    public static void RemoveClipMoveEvent(int wndHandle, int ctrlHandle)
    {
        UIPanel ctrl = GameWindow.GetWindowControl<UIPanel>(wndHandle, ctrlHandle);
        if (ctrl == null || ctrl.onClipMove == null)
        {
            return;
        }
        
        // Lambdas have no name to unsubscribe by, so handlers are matched by the compiler-generated
        // names, which hold "<AddClipMoveEvent>": the closure class for Mono's compiler, the
        // lambda method for Roslyn's. Renaming this class or AddClipMoveEvent breaks the match.
        // Handlers added elsewhere are left alone.
        foreach (var handle in ctrl.onClipMove.GetInvocationList())
        {
            // Logs each handler's target, including those that are kept.
            UnityEngine.Debug.Log("RemoveClipMoveEvent:" + handle.Target.ToString());
            if ((handle.Target + handle.Method.Name).Contains("<AddClipMoveEvent>"))
            {
                // GetInvocationList returns an array copy, so unsubscribing inside the loop does
                // not disturb the iteration.
                ctrl.onClipMove -= (UIPanel.OnClippingMoved)handle;
            }
        }
    }

    /// <summary>
    /// 获取裁剪区域
    /// </summary>
    public static Vector4 GetFinalClipRegion(int wndHandle, int ctrlHandle)
    {
        UIPanel comp = GameWindow.GetWindowControl<UIPanel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return Vector4.zero;
        }
        return comp.finalClipRegion;
    }


    /// <summary>
    /// 获取当前窗口可视
    /// </summary>
    public static Vector2 GetViewSize(int wndHandle, int ctrlHandle)
    {
        UIPanel comp = GameWindow.GetWindowControl<UIPanel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return Vector2.zero;
        }
        // A missing panel yields a zero size instead of -1 as in GetWidth and GetHeight.
        return comp.GetViewSize();
    }
}

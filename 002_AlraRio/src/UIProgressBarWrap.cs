/*
 * Lua bindings for progress bars: create one under a parent, read or set its value, listen for
 * value changes and the end of a drag, and tween its fill. Each call finds the bar by window and
 * control handle, and does nothing or returns 0 when it is missing.
 */
using UnityEngine;

[CustomLuaClass]
public class UIProgressBarWrap : UIWidgetContainerWrap {

    public static int CreateAsChild(int wndHandle, int parentHandle, string ctrlName)
    {

        // The UIProgressBar type argument makes the generic helper create this kind of control;
        // its returned handle is passed back unchanged.
        return UIControlWrap.CreateAsChild<UIProgressBar>(wndHandle, parentHandle, ctrlName);
    }

    /// <summary>
    /// 取滚动条的值
    /// </summary>
    public static float GetValue(int wndHandle, int ctrlHandle)
    {
        UIProgressBar comp = GameWindow.GetWindowControl<UIProgressBar>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return 0.0f;
        }
        return comp.value;
    }
    
    /// <summary>
    /// 设置滚动条的值触发onChange事件
    /// </summary>
    public static void SetValue(int wndHandle, int ctrlHandle, float val)
    {
        UIProgressBar comp = GameWindow.GetWindowControl<UIProgressBar>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.value = val;
    }
    
    /// <summary>
    /// 添加滚动条领值事件
    /// </summary>
    public static void AddOnChange(int wndHandle, int ctrlHandle, SLua.LuaFunction callback)
    {
        UIProgressBar cmp = GameWindow.GetWindowControl<UIProgressBar>(wndHandle, ctrlHandle);
        if (cmp == null)
        {
            return;
        }
        // The callback is null-checked when the event fires, and cmp.value is read at that moment;
        // each call appends another delegate to onChange.
        cmp.onChange.Add(new EventDelegate(() =>
        {
            if (callback != null)
            {
                callback.call(cmp.value);
            }
        }));
    }

    /// <summary>
    /// 进度条拖动完成
    /// </summary>
    public static void AddOnDragFinished(int wndHandle, int ctrlHandle, SLua.LuaFunction callback)
    {
        UIProgressBar comp = GameWindow.GetWindowControl<UIProgressBar>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        // Assigning replaces any earlier drag-finished handler, unlike AddOnChange, which appends.
        comp.onDragFinished = () =>
        {
            callback.call();
        };
    }


    /// <summary>
    /// 进度条
    /// </summary>
    public static void Anim_TweenSlider(int wndHandle, int ctrlHandle, float duration , float delay , float from , float to,
      UTweenEaseType easeType, SLua.LuaFunction callback)
    {
        // The tween animates the fill from "from" to "to" after "delay". The callback, when given,
        // runs on completion.
        UITweenWrap.AnimVec1<GameKit.TweenFillSlider>(wndHandle, ctrlHandle, duration, delay, from, to, easeType, callback);
    }
} 

/*
 * Resolves a control from its window and control handles and passes each call to the
 * UIChatExpression on it, so Lua can load, play, pause, rewind and empty a sticker by handles
 * alone.
 */
using UnityEngine;

/// <summary>
/// Lua bridge for chat expressions (UIChatExpression) on a UITexture control. Only
/// AsyncLoadFromAsset adds the component; the other calls do nothing on a control without one.
/// </summary>
[CustomLuaClass]
public class UIChatExpressionWrap
{
    public static void AsyncLoadFromAsset(int wndHandle, int ctrlHandle, string path)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        // A Play that comes before the frames arrive is remembered, so Lua may call Play straight
        // after this.
        ComponentUtil.GetComponent<UIChatExpression>(go).AsyncLoadFromAsset(path);
    }

    public static void Play(int wndHandle, int ctrlHandle)
    {
        UIChatExpression expression = GameWindow.GetWindowControl<UIChatExpression>(wndHandle, ctrlHandle);
        if (expression != null)
        {
            expression.Play();
        }
    }

    public static void Stop(int wndHandle, int ctrlHandle)
    {
        UIChatExpression expression = GameWindow.GetWindowControl<UIChatExpression>(wndHandle, ctrlHandle);
        if (expression != null)
        {
            expression.Stop();
        }
    }

    public static bool IsRunning(int wndHandle, int ctrlHandle)
    {
        UIChatExpression expression = GameWindow.GetWindowControl<UIChatExpression>(wndHandle, ctrlHandle);
        // Also false for an expression that is paused or not yet loaded, because IsRunning turns
        // true only once frames exist.
        return expression != null && expression.IsRunning;
    }

    public static void Reset(int wndHandle, int ctrlHandle)
    {
        UIChatExpression expression = GameWindow.GetWindowControl<UIChatExpression>(wndHandle, ctrlHandle);
        if (expression != null)
        {
            // Rewinds to the first frame and stops, but keeps the frames and the bundle, unlike
            // Clear.
            expression.ResetAnimation();
        }
    }

    public static void Clear(int wndHandle, int ctrlHandle)
    {
        UIChatExpression expression = GameWindow.GetWindowControl<UIChatExpression>(wndHandle, ctrlHandle);
        if (expression != null)
        {
            expression.Clear();
        }
    }
}

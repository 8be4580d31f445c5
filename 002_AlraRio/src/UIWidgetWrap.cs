using UnityEngine;
using SLua;

/// <summary>
/// Lua bridge for what every NGUI widget shares: size, colour, pivot, pixel-perfect sizing and the
/// effect components (blink, shake) with their stop call. Label, sprite, texture, SpriteStudio and
/// Live2D widget wraps derive from it, so these calls are reachable through each of them.
/// </summary>
[CustomLuaClass]
public class UIWidgetWrap : UIControlWrap
{
    protected UIWidgetWrap()
    {
    }

    /// <summary>
    /// Sizes the widget to its content: a sprite to its atlas sprite, a texture to its texture, a
    /// label to its text.
    /// </summary>
    public static void MakePixelPerfect(int wndHandle, int ctrlHandle)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.MakePixelPerfect();
    }

    public static void MakePixelPerfectN(int wndHandle, string ctrlName)
    {
        MakePixelPerfect(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName));
    }

    public static int GetWidth(int wndHandle, int ctrlHandle)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return 0;
        }
        return comp.width;
    }

    public static void SetWidth(int wndHandle, int ctrlHandle, int width)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.width = width;
    }

    public static int GetHeight(int wndHandle, int ctrlHandle)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return 0;
        }
        return comp.height;
    }

    public static void SetHeight(int wndHandle, int ctrlHandle, int height)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.height = height;
    }

    /// <summary>
    /// A missing widget reads as a zero size.
    /// </summary>
    public static Vector2 GetSize(int wndHandle, int ctrlHandle)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return Vector2.zero;
        }
        return new Vector2(comp.width, comp.height);
    }

    public static void SetSize(int wndHandle, int ctrlHandle, int width, int height)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.width = width;
        comp.height = height;
    }

    /// <summary>
    /// The colour comes as a Vector4 from Lua: x, y, z and w are r, g, b and a.
    /// </summary>
    public static void SetColor(int wndHandle, int ctrlHandle, Vector4 color)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.color = new Color(color.x, color.y, color.z, color.w);
    }

    public static Vector4 GetColor(int wndHandle, int ctrlHandle)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return Vector4.zero;
        }
        Color c = comp.color;
        return new Vector4(c.r, c.g, c.b, c.a);
    }

    public static void SetPivot(int wndHandle, int ctrlHandle, UIWidget.Pivot pivot)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.pivot = pivot;
    }

    public static UIWidget.Pivot GetPivot(int wndHandle, int ctrlHandle)
    {
        UIWidget comp = GameWindow.GetWindowControl<UIWidget>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return UIWidget.Pivot.Center;
        }
        return comp.pivot;
    }

    /// <summary>
    /// 文字闪烁: the label fades between minAlpha and its own alpha, one full cycle per interval
    /// seconds, until StopAnim(BlinkLabel).
    /// </summary>
    public static void Anim_BlinkLabel(int wndHandle, int ctrlHandle, float interval, float minAlpha)
    {
        Blink<UILabel, BlinkLabelFunction>(wndHandle, ctrlHandle, interval, minAlpha);
    }

    /// <summary>
    /// 图片闪烁, as Anim_BlinkLabel for a sprite.
    /// </summary>
    public static void Anim_BlinkSprite(int wndHandle, int ctrlHandle, float interval, float minAlpha)
    {
        Blink<UISprite, BlinkSpriteFunction>(wndHandle, ctrlHandle, interval, minAlpha);
    }

    /// <summary>
    /// Puts (or keeps) the blink component B on the control when it has a T, with the new settings.
    /// </summary>
    private static void Blink<T, B>(int wndHandle, int ctrlHandle, float interval, float minAlpha)
        where T : UIWidget
        where B : BlinkWidgetFunction<T>
    {
        T comp = GameWindow.GetWindowControl<T>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        B blink = ComponentUtil.GetComponent<B>(comp.gameObject);
        blink.Interval = interval;
        blink.MinAlpha = minAlpha;
    }

    /// <summary>
    /// Shakes the control once by amount over time seconds. The shake settings are shared by
    /// every ShakeOnceFunction (its fields are static) and read when the shake starts.
    /// </summary>
    public static void Anim_ShakeOnce(int wndHandle, int ctrlHandle, Vector3 amount, float time)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null || go.GetComponent<ShakeOnceFunction>() != null)
        {
            return;
        }
        ShakeOnceFunction.amount = amount;
        ShakeOnceFunction.time = time;
        go.AddComponent<ShakeOnceFunction>();
    }

    /// <summary>
    /// Stops one kind of effect on the control; see UIAnimTypeHelper.
    /// </summary>
    public static void StopAnim(int wndHandle, int ctrlHandle, UIAnimType type)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        UIAnimTypeHelper.StopAnim(go, type);
    }
}

/*
 * Lua-facing setters and getters for label controls: font size, style, alignment, symbol style,
 * effect, text, width and markup encoding, plus helpers that add a one-by-one text effect or a
 * number tween. Methods ending in N take a control name, turn it into a handle with
 * GameWindowWrap.GetControlByKey and forward to the handle-based method of the same name. When the
 * handle lookup finds no label, setters return without change and getters return a fixed default:
 * 0, FontStyle.Normal, Alignment.Automatic, null or false. SetTextKey translates a localization
 * key and then goes through SetText, so translated strings get the same newline handling as plain
 * text.
 */
using System;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class UILabelWrap : UIWidgetWrap
{
    /// <summary>
    /// 设置大小
    /// </summary>
    public static void SetFontSizeN(int wndHandle, string ctrlName, int fontSize)
    {
        // The handle from the name lookup is passed on unchecked; SetFontSize's own lookup and
        // null check decide what happens when it does not resolve.
        SetFontSize(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), fontSize);
    }

    public static void SetFontSize(int wndHandle, int ctrlHandle, int fontSize)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.fontSize = fontSize;
    }

    /// <summary>
    /// 获取大小
    /// </summary>
    public static int GetFontSize(int wndHandle, int ctrlHandle)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return 0;
        }
        return comp.fontSize;
    }
    /// <summary>
    /// 设置效果
    /// </summary>
    public static void SetFontEffect(int wndHandle, int ctrlHandle, UILabel.Effect effectStyle, Vector4 effectColor)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.effectStyle = effectStyle;
        // The Vector4 components map to red, green, blue and alpha in that order, so (0, 0, 0, 1)
        // gives opaque black.
        comp.effectColor = new Color(effectColor.x, effectColor.y, effectColor.z, effectColor.w);
    }

    /// <summary>
    /// 设置字体样式
    /// </summary>
    public static void SetFontStyleN(int wndHandle, string ctrlName, FontStyle fontStyle)
    {
        SetFontStyle(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), fontStyle);
    }

    public static void SetFontStyle(int wndHandle, int ctrlHandle, FontStyle fontStyle)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.fontStyle = fontStyle;
    }

    /// <summary>
    /// 获取字体样式
    /// </summary>
    public static FontStyle GetFontStyle(int wndHandle, int ctrlHandle)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return FontStyle.Normal;
        }
        return comp.fontStyle;
    }
    /// <summary>
    /// 设置对齐方式
    /// </summary>
    public static void SetAlignmentN(int wndHandle, string ctrlName, NGUIText.Alignment alignment)
    {
        SetAlignment(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), alignment);
    }

    public static void SetAlignment(int wndHandle, int ctrlHandle, NGUIText.Alignment alignment)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.alignment = alignment;
    }

    /// <summary>
    /// 获取对齐方式
    /// </summary>
    public static NGUIText.Alignment GetAlignment(int wndHandle, int ctrlHandle)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return NGUIText.Alignment.Automatic;
        }
        return comp.alignment;
    }

    public static void SetSymbolStyleN(int wndHandle, string ctrlName, NGUIText.SymbolStyle symbolStyle)
    {
        SetSymbolStyle(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), symbolStyle);
    }

    public static void SetSymbolStyle(int wndHandle, int ctrlHandle, NGUIText.SymbolStyle symbolStyle)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.symbolStyle = symbolStyle;
    }
    /// <summary>
    /// 设置lablel文本
    /// </summary>
    public static void SetTextN(int wndHandle, string ctrlName, string text)
    {
        SetText(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), text);
    }

    public static void SetText(int wndHandle, int ctrlHandle, string text)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        // The guard keeps Replace from running on null; null and empty text are assigned
        // unchanged.
        if (!string.IsNullOrEmpty(text))
        {
            // The two-character sequence backslash followed by n becomes a real line break, so the
            // text A\nB with a literal backslash is shown on two lines.
            text = text.Replace(@"\n", "\n");
        }
        comp.text = text;
    }
    /// <summary>
    /// 获取文本
    /// </summary>
    public static string GetText(int wndHandle, int ctrlHandle)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return null;
        }
        return comp.text;
    }

    public static void SetEncode(int wndHandle, int ctrlHandle, bool enc)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        // supportEncoding turns on or off whether the label reads NGUI markup, such as colour
        // tags, inside its text.
        comp.supportEncoding = enc;
    }

    /// <summary>
    /// 设置宽度
    /// </summary>
    public static void SetWidth(int wndHandle, int ctrlHandle, int width)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.width = width;
    }

    public static void SetTextKeyN(int wndHandle, string ctrlName, string text)
    {
        SetTextKey(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), text);
    }

    public static void SetTextKey(int wndHandle, int ctrlHandle, string text)
    {
        // The key is translated before SetText runs, so the escaped-newline conversion also
        // applies to the localized string.
        text = GameLocalizationWrap.Get(text);
        SetText(wndHandle, ctrlHandle, text);
    }

    /// <summary>
    /// 添加逐字文本效果
    /// </summary>
    public static LabelEffectOneByOne AddLabelEffectOneByOneN(int wndHandle, string ctrlName)
    {
        return AddLabelEffectOneByOne(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName));
    }

    public static LabelEffectOneByOne AddLabelEffectOneByOne(int wndHandle, int ctrlHandle)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return null;
        }
        // Returns null when no label is found, so Lua must check the result before using the
        // effect object.
        return new LabelEffectOneByOne(comp);
    }

    /// <summary>
    /// The tween runs from "from" to "to" after "delay" seconds and writes each value through
    /// "format". The callback, if any, is called on completion with no arguments.
    /// </summary>
    public static void Anim_TweenLabelIntVal(int wndHandle, int ctrlHandle, string format, float duration, float delay, int from, int to,
        UTweenEaseType easeType, LuaFunction callback)
    {
        // The untyped lookup returns the control's GameObject, so this check passes for any
        // control object, whether or not it holds a label.
        UnityEngine.GameObject obj = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (obj == null)
        {
            return;
        }
        // Add receives the duration and the end value; the start value and the number format are
        // set on the returned tween, and then UITweenWrap.Setup applies the delay, easing and
        // callback.
        var tween = GameKit.TweenLabelIntValue.Add(obj, duration, to);
        tween.from = from;
        tween.WithFormat(format);
        UITweenWrap.Setup(tween, delay, easeType, callback);
    }


    public static bool HasCharacter(int wndHandle, int ctrlHandle, string value)
    {
        UILabel comp = GameWindow.GetWindowControl<UILabel>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return false ;
        }
        // The check itself is left to the label's own HasCharacter; a missing label gives false.
        return comp.HasCharacter(value);
    }
}

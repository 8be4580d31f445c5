// Stand-in for NGUI (UILabel): label text and style settings, the game's traditional-Chinese conversion,
// and line layout with a simple metric (full-width characters one font size wide, others half).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stores the text and style settings behind properties that mark the widget changed. Settings that
/// affect layout also resize the widget when overflow is ResizeFreely or ResizeHeight, and
/// _InLayout keeps that resize from starting UpdateLayout again through OnSizeChanged. The text
/// setter converts to traditional characters while NeedConvertToTW is set, initialising ZHCharTrans
/// once. Wrap and UpdateLayout both break lines through NGUIText.BreakLines and clip them to
/// maxLineCount; Wrap also clips them to the height.
/// </summary>
public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
        Outline8,
    }

    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    public enum Crispness
    {
        Never,
        OnDesktop,
        Always,
    }

    /// <summary>
    /// The game's switch: while set, text given to any label is shown in traditional characters
    /// (ZHCharTrans.ToTW), the conversion table being built on first use.
    /// </summary>
    public static bool NeedConvertToTW = false;

    static bool s_ZHCharTransReady;

    [SerializeField] string _Text = "";
    [SerializeField] UIFont _Font;
    [SerializeField] Font _TrueTypeFont;
    [SerializeField] int _FontSize = 16;
    [SerializeField] FontStyle _FontStyle = FontStyle.Normal;
    [SerializeField] NGUIText.Alignment _Alignment = NGUIText.Alignment.Automatic;
    [SerializeField] bool _Encoding = true;
    [SerializeField] int _MaxLineCount = 0;
    [SerializeField] Effect _EffectStyle = Effect.None;
    [SerializeField] Color _EffectColor = Color.black;
    [SerializeField] NGUIText.SymbolStyle _SymbolStyle = NGUIText.SymbolStyle.Normal;
    [SerializeField] Overflow _Overflow = Overflow.ShrinkContent;
    [SerializeField] int _SpacingX = 0;
    [SerializeField] int _SpacingY = 0;
    [SerializeField] bool _UseFloatSpacing = false;
    [SerializeField] float _FloatSpacingX = 0f;
    [SerializeField] float _FloatSpacingY = 0f;

    [NonSerialized] bool _InLayout;

    /// <summary>
    /// The label's text. With NeedConvertToTW set, the value stored is ZHCharTrans.ToTW of the value
    /// given; null becomes an empty string.
    /// </summary>
    public string text
    {
        get { return _Text; }
        set
        {
            string v = value ?? "";
            if (NeedConvertToTW)
            {
                if (!s_ZHCharTransReady)
                {
                    ZHCharTrans.Init();
                    s_ZHCharTransReady = true;
                }
                v = ZHCharTrans.ToTW(v);
            }
            if (_Text != v)
            {
                _Text = v;
                OnTextLayoutChanged();
            }
        }
    }

    public UIFont bitmapFont
    {
        get { return _Font; }
        set
        {
            if (_Font != value)
            {
                _Font = value;
                OnTextLayoutChanged();
            }
        }
    }

    public Font trueTypeFont
    {
        get
        {
            if (_TrueTypeFont != null)
            {
                return _TrueTypeFont;
            }
            return _Font != null ? _Font.dynamicFont : null;
        }
        set
        {
            if (_TrueTypeFont != value)
            {
                _TrueTypeFont = value;
                OnTextLayoutChanged();
            }
        }
    }

    public int fontSize
    {
        get { return _FontSize; }
        set
        {
            value = Mathf.Clamp(value, 0, 256);
            if (_FontSize != value)
            {
                _FontSize = value;
                OnTextLayoutChanged();
            }
        }
    }

    public FontStyle fontStyle
    {
        get { return _FontStyle; }
        set { _FontStyle = value; OnTextLayoutChanged(); }
    }

    public NGUIText.Alignment alignment
    {
        get { return _Alignment; }
        set { _Alignment = value; MarkAsChanged(); }
    }

    public bool supportEncoding
    {
        get { return _Encoding; }
        set { _Encoding = value; OnTextLayoutChanged(); }
    }

    public NGUIText.SymbolStyle symbolStyle
    {
        get { return _SymbolStyle; }
        set { _SymbolStyle = value; MarkAsChanged(); }
    }

    public Overflow overflowMethod
    {
        get { return _Overflow; }
        set
        {
            if (_Overflow != value)
            {
                _Overflow = value;
                OnTextLayoutChanged();
            }
        }
    }

    public int maxLineCount
    {
        get { return _MaxLineCount; }
        set { _MaxLineCount = Math.Max(0, value); OnTextLayoutChanged(); }
    }

    public bool multiLine
    {
        get { return _MaxLineCount != 1; }
        set { maxLineCount = value ? 0 : 1; }
    }

    public Effect effectStyle
    {
        get { return _EffectStyle; }
        set { _EffectStyle = value; MarkAsChanged(); }
    }

    public Color effectColor
    {
        get { return _EffectColor; }
        set { _EffectColor = value; MarkAsChanged(); }
    }

    public int spacingX
    {
        get { return _SpacingX; }
        set { _SpacingX = value; OnTextLayoutChanged(); }
    }

    public int spacingY
    {
        get { return _SpacingY; }
        set { _SpacingY = value; OnTextLayoutChanged(); }
    }

    float effectiveSpacingX
    {
        get { return _UseFloatSpacing ? _FloatSpacingX : _SpacingX; }
    }

    float effectiveSpacingY
    {
        get { return _UseFloatSpacing ? _FloatSpacingY : _SpacingY; }
    }

    float lineHeight
    {
        get { return _FontSize + effectiveSpacingY; }
    }

    public override Material material
    {
        get
        {
            if (_Font != null)
            {
                return _Font.material;
            }
            return _TrueTypeFont != null ? _TrueTypeFont.material : null;
        }
        set { bitmapFont = null; }
    }

    public override Texture mainTexture
    {
        get
        {
            Material mat = material;
            return mat != null ? mat.mainTexture : null;
        }
        set { }
    }

    void OnTextLayoutChanged()
    {
        MarkAsChanged();
        if (_Overflow == Overflow.ResizeFreely || _Overflow == Overflow.ResizeHeight)
        {
            UpdateLayout();
        }
    }

    protected override void OnSizeChanged()
    {
        base.OnSizeChanged();
        if (_InLayout)
        {
            return;
        }
        if (_Overflow == Overflow.ResizeHeight)
        {
            UpdateLayout();
        }
    }

    /// <summary>
    /// Sizes the widget from NGUIText.BreakLines and MeasureWidth, not from the font's glyph data
    /// that NGUI's own label measures with.
    /// </summary>
    void UpdateLayout()
    {
        bool freely = _Overflow == Overflow.ResizeFreely;
        List<string> lines = NGUIText.BreakLines(_Text, freely ? 0f : width, _FontSize, effectiveSpacingX, _Encoding);
        int fit = lines.Count;
        if (_MaxLineCount > 0 && fit > _MaxLineCount)
        {
            fit = _MaxLineCount;
        }
        float maxWidth = 0f;
        for (int i = 0; i < fit; ++i)
        {
            maxWidth = Math.Max(maxWidth, NGUIText.MeasureWidth(lines[i], _FontSize, effectiveSpacingX, _Encoding));
        }
        float printedHeight = fit > 0 ? fit * lineHeight - effectiveSpacingY : 0f;
        if (freely)
        {
            SetSizeFromText(Mathf.CeilToInt(maxWidth), Mathf.CeilToInt(printedHeight));
        }
        else
        {
            SetSizeFromText(width, Mathf.CeilToInt(printedHeight));
        }
    }

    void SetSizeFromText(int w, int h)
    {
        _InLayout = true;
        try
        {
            SetDimensions(Math.Max(w, minWidth), Math.Max(h, minHeight));
        }
        finally
        {
            _InLayout = false;
        }
    }

    /// <summary>
    /// Breaks text into the label's lines; false when it does not fit (more lines than maxLineCount,
    /// or for a label of fixed size more than its height holds). final gets the lines that fit.
    /// </summary>
    public bool Wrap(string text, out string final)
    {
        return Wrap(text, out final, 1000000);
    }

    public bool Wrap(string text, out string final, int height)
    {
        bool fixedHeight = _Overflow == Overflow.ClampContent || _Overflow == Overflow.ShrinkContent;
        List<string> lines = NGUIText.BreakLines(text ?? "", _Overflow == Overflow.ResizeFreely ? 0f : width,
            _FontSize, effectiveSpacingX, _Encoding);
        int limit = _MaxLineCount > 0 ? _MaxLineCount : int.MaxValue;
        int byHeight = Math.Max(1, (int)((Math.Min(height, fixedHeight ? this.height : height) +
            effectiveSpacingY) / Math.Max(1f, lineHeight)));
        limit = Math.Min(limit, byHeight);
        int fit = Math.Min(lines.Count, limit);
        final = string.Join("\n", lines.GetRange(0, fit).ToArray());
        return lines.Count <= limit;
    }

    /// <summary>
    /// Whether the label's font has every character of value (true when the label has no font to ask).
    /// </summary>
    public bool HasCharacter(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return true;
        }
        Font font = trueTypeFont;
        if (font == null)
        {
            return true;
        }
        foreach (char c in value)
        {
            if (!font.HasCharacter(c))
            {
                return false;
            }
        }
        return true;
    }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (_Overflow == Overflow.ResizeFreely)
        {
            UpdateLayout();
        }
    }
}

// Stand-in for NGUI (NGUIText): the text enums, symbol stripping and a simple text measure for label layout.
using System.Collections.Generic;
using System.Text;

public static class NGUIText
{
    public enum Alignment
    {
        Automatic,
        Left,
        Center,
        Right,
        Justified,
    }

    public enum SymbolStyle
    {
        None,
        Normal,
        Colored,
    }

    static readonly string[] _Tags =
    {
        "[-]", "[b]", "[/b]", "[i]", "[/i]", "[u]", "[/u]", "[s]", "[/s]", "[c]", "[/c]",
        "[sub]", "[/sub]", "[sup]", "[/sup]", "[/url]",
    };

    static bool IsHex(char c)
    {
        return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
    }

    /// <summary>
    /// Length of the markup tag that starts at index (colour [rrggbb] or [rrggbbaa], [-], style tags
    /// and [url=...]), or 0 when no tag starts there.
    /// </summary>
    public static int SymbolLength(string text, int index)
    {
        if (text == null || index < 0 || index >= text.Length || text[index] != '[')
        {
            return 0;
        }
        foreach (string tag in _Tags)
        {
            if (string.CompareOrdinal(text, index, tag, 0, tag.Length) == 0)
            {
                return tag.Length;
            }
        }
        if (string.CompareOrdinal(text, index, "[url=", 0, 5) == 0)
        {
            int close = text.IndexOf(']', index + 5);
            return close < 0 ? 0 : close - index + 1;
        }
        foreach (int hex in new int[] { 6, 8 })
        {
            if (index + hex + 1 < text.Length && text[index + hex + 1] == ']')
            {
                bool ok = true;
                for (int i = 1; i <= hex; ++i)
                {
                    if (!IsHex(text[index + i]))
                    {
                        ok = false;
                        break;
                    }
                }
                if (ok)
                {
                    return hex + 2;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// The text with every markup tag removed.
    /// </summary>
    public static string StripSymbols(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        StringBuilder sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; )
        {
            int skip = SymbolLength(text, i);
            if (skip > 0)
            {
                i += skip;
                continue;
            }
            sb.Append(text[i]);
            ++i;
        }
        return sb.ToString();
    }

    /// <summary>
    /// Advance of one character in this stand-in's metric: full-width characters (CJK, kana, hangul,
    /// full-width forms) take the font size, others half of it, plus the spacing.
    /// </summary>
    public static float CharWidth(char c, int fontSize, float spacingX)
    {
        bool wide = c >= 0x1100 && (c <= 0x115F || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3) ||
            (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60) ||
            (c >= 0xFFE0 && c <= 0xFFE6));
        return (wide ? fontSize : fontSize * 0.5f) + spacingX;
    }

    /// <summary>
    /// Breaks the text into lines no wider than maxWidth (0 = no limit), at spaces where possible and
    /// anywhere otherwise, with markup tags taking no width when encoding is on.
    /// </summary>
    public static List<string> BreakLines(string text, float maxWidth, int fontSize, float spacingX, bool encoding)
    {
        List<string> lines = new List<string>();
        if (text == null)
        {
            return lines;
        }
        foreach (string paragraph in text.Replace("\r\n", "\n").Split('\n'))
        {
            StringBuilder line = new StringBuilder();
            float width = 0f;
            int lastSpace = -1;
            for (int i = 0; i < paragraph.Length; )
            {
                int skip = encoding ? SymbolLength(paragraph, i) : 0;
                if (skip > 0)
                {
                    line.Append(paragraph, i, skip);
                    i += skip;
                    continue;
                }
                char c = paragraph[i];
                // Widths here come from CharWidth's fixed per-character metric, not from font
                // glyphs as in NGUI, so lines may break at different points than in a real label.
                float w = CharWidth(c, fontSize, spacingX);
                if (maxWidth > 0f && width + w > maxWidth && line.Length > 0)
                {
                    if (c == ' ')
                    {
                        lines.Add(line.ToString());
                        line.Length = 0;
                        width = 0f;
                        lastSpace = -1;
                        ++i;
                        continue;
                    }
                    if (lastSpace > 0)
                    {
                        string rest = line.ToString(lastSpace + 1, line.Length - lastSpace - 1);
                        lines.Add(line.ToString(0, lastSpace));
                        line.Length = 0;
                        line.Append(rest);
                        width = MeasureWidth(rest, fontSize, spacingX, encoding);
                    }
                    else
                    {
                        lines.Add(line.ToString());
                        line.Length = 0;
                        width = 0f;
                    }
                    lastSpace = -1;
                }
                if (c == ' ')
                {
                    lastSpace = line.Length;
                }
                line.Append(c);
                width += w;
                ++i;
            }
            lines.Add(line.ToString());
        }
        return lines;
    }

    public static float MeasureWidth(string line, int fontSize, float spacingX, bool encoding)
    {
        float width = 0f;
        for (int i = 0; i < line.Length; )
        {
            int skip = encoding ? SymbolLength(line, i) : 0;
            if (skip > 0)
            {
                i += skip;
                continue;
            }
            width += CharWidth(line[i], fontSize, spacingX);
            ++i;
        }
        return width;
    }
}

/*
 * Gives Lua access to System.Globalization.StringInfo. Scripts can count and slice strings by text
 * elements, meaning a base character with its combining marks or a surrogate pair, rather than by
 * UTF-16 chars. Instance members pass through to a wrapped StringInfo, and the static helpers work
 * on a string directly.
 */
using System;
using System.Globalization;
using AlraRio.LuaType;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class LuaStringInfo {

    private StringInfo stringInfo;

    public LuaStringInfo()
    {
        this.stringInfo = new StringInfo();
    }

    public LuaStringInfo(string value)
    {
        this.stringInfo = new StringInfo(value);
    }

    public bool Equals(UnityEngine.Object value)
    {
        return this.stringInfo.Equals(value);
    }

    public string String
    {
        get
        {
            return stringInfo.String;
        }
        set
        {
            stringInfo.String = value;
        }
    }

    public int LengthInTextElements
    {
        get
        {
            return stringInfo.LengthInTextElements;
        }
    }

    public string SubstringByTextElements(int startingTextElements)
    {
        return this.stringInfo.SubstringByTextElements(startingTextElements);
    }

    /// <summary>
    /// Both counts are in text elements. Out-of-range values make StringInfo throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    public string SubstringByTextElements(int startingTextElements,
        int lengthInTextelements)
    {
        return this.stringInfo.SubstringByTextElements(startingTextElements, lengthInTextelements);
    }

    public static string GetNextTextElement(string str) {
        return StringInfo.GetNextTextElement(str);
    }

    public static string GetNextTextElement(string str, int index)
    {
        return StringInfo.GetNextTextElement(str, index);
    }

    /// <summary>
    /// Returns null, not an empty list, for null or empty input. Otherwise it gives one entry per
    /// text element, in order. For "a", a combining accent, then "b", there are two entries, and
    /// the first holds both the a and the accent.
    /// </summary>
    public static StringList GetTextElements(string str) {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }


        StringList strList = new StringList();
        TextElementEnumerator enumeraor = StringInfo.GetTextElementEnumerator(str);

        while (enumeraor.MoveNext())
        {
            strList.AddItem(enumeraor.GetTextElement());
        }
        

        return strList;
    }
}

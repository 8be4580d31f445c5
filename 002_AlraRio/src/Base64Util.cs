using System;
using System.Text;

/// <summary>
/// Standard Base64 (RFC 4648 alphabet, with padding). Strings are taken and given back as UTF-8.
/// </summary>
[CustomLuaClass]
public class Base64Util
{
    /// <summary>
    /// Null gives null; an empty array gives "".
    /// </summary>
    public static string Encode(byte[] data)
    {
        if (data == null)
        {
            return null;
        }
        return Convert.ToBase64String(data);
    }

    /// <summary>
    /// Null or text that is not Base64 gives null.
    /// </summary>
    public static byte[] Decode(string text)
    {
        if (text == null)
        {
            return null;
        }
        try
        {
            return Convert.FromBase64String(text);
        }
        catch (FormatException)
        {
            return null;
        }
    }

    public static string EncodeString(string text)
    {
        if (text == null)
        {
            return null;
        }
        return Encode(Encoding.UTF8.GetBytes(text));
    }

    public static string DecodeString(string text)
    {
        byte[] data = Decode(text);
        if (data == null)
        {
            return null;
        }
        return Encoding.UTF8.GetString(data);
    }
}

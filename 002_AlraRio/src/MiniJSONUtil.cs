using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Typed reads from the dictionaries MiniJSON.Json.Deserialize returns. MiniJSON gives integers as
/// long and other numbers as double, so every getter converts; a missing dictionary, key, null value
/// or a value that does not convert gives the default.
/// </summary>
public static class MiniJSONUtil
{
    public static string GetString(Dictionary<string, object> dict, string key, string defaultValue = null)
    {
        object value;
        if (!TryGetValue(dict, key, out value))
        {
            return defaultValue;
        }
        // Numbers and bools are given as their text, so {"v": 3} reads as "3".
        var s = value as string;
        if (s != null)
        {
            return s;
        }
        if (value is bool)
        {
            return (bool)value ? "true" : "false";
        }
        var convertible = value as IConvertible;
        if (convertible != null)
        {
            return convertible.ToString(CultureInfo.InvariantCulture);
        }
        return value.ToString();
    }

    public static int GetInt(Dictionary<string, object> dict, string key, int defaultValue = 0)
    {
        object value;
        if (!TryGetValue(dict, key, out value))
        {
            return defaultValue;
        }
        try
        {
            // A double such as 2.0 or a numeric string such as "2" also gives 2.
            var s = value as string;
            if (s != null)
            {
                double d;
                if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                {
                    return defaultValue;
                }
                return Convert.ToInt32(d);
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }
        catch (Exception)
        {
            // Out of range or not a number.
            return defaultValue;
        }
    }

    public static bool GetBool(Dictionary<string, object> dict, string key, bool defaultValue = false)
    {
        object value;
        if (!TryGetValue(dict, key, out value))
        {
            return defaultValue;
        }
        if (value is bool)
        {
            return (bool)value;
        }
        // "true"/"false" in any case, and numbers as non-zero.
        var s = value as string;
        if (s != null)
        {
            bool b;
            if (bool.TryParse(s.Trim(), out b))
            {
                return b;
            }
            double d;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return d != 0;
            }
            return defaultValue;
        }
        if (value is long || value is int || value is double || value is float)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
        }
        return defaultValue;
    }

    private static bool TryGetValue(Dictionary<string, object> dict, string key, out object value)
    {
        value = null;
        if (dict == null || key == null)
        {
            return false;
        }
        return dict.TryGetValue(key, out value) && value != null;
    }
}

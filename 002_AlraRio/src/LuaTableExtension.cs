using System;
using System.Globalization;

/// <summary>
/// Typed reads from a Lua table with a fallback, as UserTracker uses them: a missing key, or a
/// value of another kind that does not convert, gives the default. Lua numbers arrive as double.
/// </summary>
public static class LuaTableExtension
{
    public static int GetInt(this SLua.LuaTable table, string key, int defaultValue)
    {
        double number;
        return ToNumber(Get(table, key), out number) ? (int)number : defaultValue;
    }

    public static float GetFloat(this SLua.LuaTable table, string key, float defaultValue)
    {
        double number;
        return ToNumber(Get(table, key), out number) ? (float)number : defaultValue;
    }

    /// <summary>
    /// Numbers read as Lua prints them ("3", "2.5"), booleans as "true"/"false".
    /// </summary>
    public static string GetString(this SLua.LuaTable table, string key, string defaultValue)
    {
        object value = Get(table, key);
        if (value == null)
        {
            return defaultValue;
        }
        if (value is bool)
        {
            return (bool)value ? "true" : "false";
        }
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A boolean, a number (non-zero is true) or the text "true"/"false".
    /// </summary>
    public static bool GetBool(this SLua.LuaTable table, string key, bool defaultValue)
    {
        object value = Get(table, key);
        if (value is bool)
        {
            return (bool)value;
        }
        double number;
        if (!(value is string) && ToNumber(value, out number))
        {
            return number != 0;
        }
        bool parsed;
        return value is string && bool.TryParse((string)value, out parsed) ? parsed : defaultValue;
    }

    private static object Get(SLua.LuaTable table, string key)
    {
        return table == null ? null : table[key];
    }

    private static bool ToNumber(object value, out double number)
    {
        number = 0;
        if (value == null || value is bool)
        {
            return false;
        }
        if (value is string)
        {
            return double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }
        if (value is IConvertible)
        {
            number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            return true;
        }
        return false;
    }
}

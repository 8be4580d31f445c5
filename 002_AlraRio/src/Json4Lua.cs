using System;
using System.Runtime.InteropServices;
using System.Text;
using AlraRio;
using LuaInterface;
using SLua;

/// <summary>
/// JSON text to and from Lua values, through the native library's JSON reader and writer. JSON
/// arrays become 1-based tables and null becomes nil; a table whose keys are exactly 1..n is
/// written as an array, any other table as an object.
/// </summary>
public class Json4Lua
{
    private const string SLUADLL = "slua";

    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern bool slua_json_encode(IntPtr luaState, int index, HandleRef output);

    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern bool slua_json_decode(IntPtr luaState, byte[] json, int len);

    /// <summary>
    /// The Lua value at index 1 as JSON text.
    /// </summary>
    public static string Serialize(IntPtr l)
    {
        return Serialize(l, 1);
    }

    /// <summary>
    /// A null table gives an empty string.
    /// </summary>
    public static string Serialize(LuaTable table)
    {
        if (table == null)
        {
            return string.Empty;
        }
        IntPtr l = table.L;
        LuaDLL.lua_getref(l, table.Ref);
        try
        {
            return Serialize(l, -1);
        }
        finally
        {
            LuaDLL.lua_pop(l, 1);
        }
    }

    private static string Serialize(IntPtr l, int index)
    {
        using (HeMsgData output = new HeMsgData())
        {
            // Fails only for tables nested too deep, which is what a table holding itself gives.
            if (!slua_json_encode(l, index, output.Ptr))
            {
                throw new Exception("Json4Lua.Serialize: table nested too deep");
            }
            return Encoding.UTF8.GetString(output.Data);
        }
    }

    /// <summary>
    /// Pushes the value of the JSON string at index 1.
    /// </summary>
    public static void Deserialize(IntPtr l)
    {
        Deserialize(l, LuaDLL.lua_tostring(l, 1));
    }

    /// <summary>
    /// Pushes exactly one value; text that is not JSON gives nil and a warning.
    /// </summary>
    public static void Deserialize(IntPtr l, string json)
    {
        byte[] bytes = json == null ? null : Encoding.UTF8.GetBytes(json);
        if (!slua_json_decode(l, bytes, bytes == null ? 0 : bytes.Length))
        {
            UnityEngine.Debug.LogWarning("Json4Lua.Deserialize: not JSON: " + json);
        }
    }
}

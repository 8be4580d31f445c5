using System;
using SLua;
using LuaInterface;

// bind custom classes manually
[LuaBinder(4)]
public class BindManual
{
    // bind your class
    public static void Bind(IntPtr l)
    {
        // Registers the hand-written wrappers. The LuaBinder number orders this binder among the
        // others; BindUnity uses 0.
        Lua_Json4Lua.reg(l);
        Lua_NetClient.reg(l);
    }
}

/// <summary>
/// Registers UIRectWrap with Lua through SLua. The type table gets only a constructor that pushes a
/// new instance, with no static callbacks and no parent type.
/// </summary>
public class Lua_UIRectWrap : SLua.LuaObject
{
    public Lua_UIRectWrap() {}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try {
            var ret = new UIRectWrap();
            SLua.LuaObject.pushValue(l,(object)ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l,"UIRectWrap");
        SLua.LuaObject.createTypeMetatable(l,constructor, typeof(UIRectWrap));
    }
}

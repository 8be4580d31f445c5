/*
 * Registers UISlider with Lua as a type derived from UIProgressBar; its constructor pushes a new
 * instance, and the type adds no members of its own.
 */
using System;
using SLua;
using UnityEngine;
using LuaInterface;
public class Lua_UISlider : LuaObject {
    static public void reg(IntPtr l) {
        getTypeTable(l,"UISlider");
        createTypeMetatable(l,constructor, typeof(UISlider),typeof(UIProgressBar));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            UISlider o = new UISlider();
            pushValue(l,o);
            return 1;
        }
        
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
}

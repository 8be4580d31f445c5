/*
 * Exposes UISliderWrap to Lua with UIProgressBarWrap as its parent type and one static member,
 * CreateAsChild. That member's wrapper reads two integers and a string from the stack and pushes
 * back the result.
 */
using System;
using SLua;
using UnityEngine;
using LuaInterface;
public class Lua_UISliderWrap : LuaObject {
    static public void reg(IntPtr l) {
        getTypeTable(l,"UISliderWrap");
        addMember(l,CreateAsChild_s);
        createTypeMetatable(l,constructor, typeof(UISliderWrap),typeof(UIProgressBarWrap));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            UISliderWrap o = new UISliderWrap();
            pushValue(l,o);
            return 1;
        }
        
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int CreateAsChild_s(IntPtr l) {
        try {
            int parent;
            checkType(l,1,out parent);
            int go;
            checkType(l,2,out go);
            string cachePath;
            checkType(l,3,out cachePath);
            var ret=UISliderWrap.CreateAsChild(parent,go,cachePath);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
}

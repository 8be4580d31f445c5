/// <summary>
/// Exposes the static methods of UIPanelWrap to Lua through SLua, with one callback per method plus
/// a constructor. Each callback reads its arguments from the Lua stack in order, starting at index
/// 1, and passes them unchanged to the matching UIPanelWrap method. It then pushes any result and
/// returns how many values it pushed. Any exception becomes a Lua error carrying the exception
/// text. reg must run against a Lua state to build the UIPanelWrap type table, attach the callbacks
/// and link the type to UIControlWrap.
/// </summary>
public class Lua_UIPanelWrap : SLua.LuaObject
{
    /// <summary>
    /// Holds no state; every binding below is static and works only on the Lua state passed to it.
    /// </summary>
    public Lua_UIPanelWrap() {}

    /// <summary>
    /// Runs when Lua constructs UIPanelWrap and reports one result, the new instance; the cast to
    /// object selects pushValue's general object overload.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try {
            var ret = new UIPanelWrap();
            SLua.LuaObject.pushValue(l,(object)ret);
            return 1;
        }
        catch(System.Exception e) {
            // The full exception text, including its stack trace, becomes the Lua error message;
            // returning 0 reports that no results were pushed.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads an integer at index 1 and a string at index 2, unlike GetClipOffset_s, which reads two
    /// integers; both return one value. A Lua call GetClipOffsetN(5, "x") gives a1 = 5 and a2 =
    /// "x".
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetClipOffsetN_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.String a2;
            SLua.LuaObject.checkType(l,2,out a2);
            var ret = UIPanelWrap.GetClipOffsetN(a1,a2);
            // The pushed value is what Lua receives as the call's single return value, which
            // matches the 1 returned next.
            SLua.LuaObject.pushValue(l,ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetClipOffset_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            var ret = UIPanelWrap.GetClipOffset(a1,a2);
            SLua.LuaObject.pushValue(l,ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Setter form: reads an integer, a string and a Vector2 from indices 1 to 3 and pushes
    /// nothing, so it returns 0 and Lua sees no results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetClipOffseteN_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.String a2;
            SLua.LuaObject.checkType(l,2,out a2);
            UnityEngine.Vector2 a3;
            SLua.LuaObject.checkType(l,3,out a3);
            UIPanelWrap.SetClipOffseteN(a1,a2,a3);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same as SetClipOffseteN_s except that index 2 is read as an integer rather than a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetClipOffset_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            UnityEngine.Vector2 a3;
            SLua.LuaObject.checkType(l,3,out a3);
            UIPanelWrap.SetClipOffset(a1,a2,a3);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Index 3 must convert to a Vector4, which is handed on as is; no result is pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetBaseClipRegion_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            UnityEngine.Vector4 a3;
            SLua.LuaObject.checkType(l,3,out a3);
            UIPanelWrap.SetBaseClipRegion(a1,a2,a3);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Getter counterpart of SetBaseClipRegion_s: it takes only the two integers and pushes one
    /// value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetBaseClipRegion_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            var ret = UIPanelWrap.GetBaseClipRegion(a1,a2);
            SLua.LuaObject.pushValue(l,ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same two-integer, one-result shape as GetHeight_s, GetFinalClipRegion_s and GetViewSize_s.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetWidth_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            var ret = UIPanelWrap.GetWidth(a1,a2);
            SLua.LuaObject.pushValue(l,ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetHeight_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            var ret = UIPanelWrap.GetHeight(a1,a2);
            SLua.LuaObject.pushValue(l,ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads four integers from indices 1 to 4 and returns no results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetFloatWidget_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            System.Int32 a3;
            SLua.LuaObject.checkType(l,3,out a3);
            System.Int32 a4;
            SLua.LuaObject.checkType(l,4,out a4);
            UIPanelWrap.SetFloatWidget(a1,a2,a3,a4);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The third argument is read as an SLua LuaFunction wrapping the Lua function passed in, and
    /// that wrapper goes to AddClipMoveEvent. RemoveClipMoveEvent_s takes only the two integers, so
    /// removal is not keyed by the function.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int AddClipMoveEvent_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            SLua.LuaFunction a3;
            SLua.LuaObject.checkType(l,3,out a3);
            UIPanelWrap.AddClipMoveEvent(a1,a2,a3);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int RemoveClipMoveEvent_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            UIPanelWrap.RemoveClipMoveEvent(a1,a2);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetFinalClipRegion_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            var ret = UIPanelWrap.GetFinalClipRegion(a1,a2);
            SLua.LuaObject.pushValue(l,ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetViewSize_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            var ret = UIPanelWrap.GetViewSize(a1,a2);
            SLua.LuaObject.pushValue(l,ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// getTypeTable must come first so that addMember has a table to register into.
    /// createTypeMetatable comes last and finishes the type with the constructor and with
    /// UIControlWrap as its parent type. All thirteen static callbacks are registered; a new one
    /// must be added between these calls to be reachable from Lua.
    /// </summary>
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l,"UIPanelWrap");
        SLua.LuaObject.addMember(l,GetClipOffsetN_s);
        SLua.LuaObject.addMember(l,GetClipOffset_s);
        SLua.LuaObject.addMember(l,SetClipOffseteN_s);
        SLua.LuaObject.addMember(l,SetClipOffset_s);
        SLua.LuaObject.addMember(l,SetBaseClipRegion_s);
        SLua.LuaObject.addMember(l,GetBaseClipRegion_s);
        SLua.LuaObject.addMember(l,GetWidth_s);
        SLua.LuaObject.addMember(l,GetHeight_s);
        SLua.LuaObject.addMember(l,SetFloatWidget_s);
        SLua.LuaObject.addMember(l,AddClipMoveEvent_s);
        SLua.LuaObject.addMember(l,RemoveClipMoveEvent_s);
        SLua.LuaObject.addMember(l,GetFinalClipRegion_s);
        SLua.LuaObject.addMember(l,GetViewSize_s);
        SLua.LuaObject.createTypeMetatable(l,constructor, typeof(UIPanelWrap),typeof(UIControlWrap));
    }
}

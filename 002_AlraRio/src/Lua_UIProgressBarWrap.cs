/// <summary>
/// Gives Lua access to the static methods of UIProgressBarWrap through SLua callbacks. Each
/// callback reads its arguments from the Lua stack by position, calls the method, pushes any result
/// and returns the number of values pushed. Exceptions become Lua errors carrying the exception
/// text. reg registers the six static callbacks on the UIProgressBarWrap type table and links it to
/// UIWidgetContainerWrap as its parent type.
/// </summary>
public class Lua_UIProgressBarWrap : SLua.LuaObject
{
    public Lua_UIProgressBarWrap() {}

    /// <summary>
    /// Pushes a new instance as the single result; the cast to object picks pushValue's object
    /// overload.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try {
            var ret = new UIProgressBarWrap();
            SLua.LuaObject.pushValue(l,(object)ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads two integers and a string from indices 1 to 3, and pushes whatever CreateAsChild
    /// returns as one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int CreateAsChild_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            System.String a3;
            SLua.LuaObject.checkType(l,3,out a3);
            var ret = UIProgressBarWrap.CreateAsChild(a1,a2,a3);
            SLua.LuaObject.pushValue(l,ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetValue_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            var ret = UIProgressBarWrap.GetValue(a1,a2);
            SLua.LuaObject.pushValue(l,ret);
            return 1;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Index 3 is read as System.Single, so a Lua number such as 0.75 arrives as the float 0.75;
    /// nothing is pushed back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int SetValue_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            System.Single a3;
            SLua.LuaObject.checkType(l,3,out a3);
            UIProgressBarWrap.SetValue(a1,a2,a3);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Same shape as AddOnDragFinished_s: two integers, then the Lua function at index 3 wrapped as
    /// a LuaFunction and handed over, with no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int AddOnChange_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            SLua.LuaFunction a3;
            SLua.LuaObject.checkType(l,3,out a3);
            UIProgressBarWrap.AddOnChange(a1,a2,a3);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int AddOnDragFinished_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            SLua.LuaFunction a3;
            SLua.LuaObject.checkType(l,3,out a3);
            UIProgressBarWrap.AddOnDragFinished(a1,a2,a3);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Takes eight arguments in a fixed order: two integers, four floats at indices 3 to 6, a
    /// UTweenEaseType read with checkEnum at index 7, and a LuaFunction at index 8. A Lua call must
    /// supply them in exactly this order, because each one is read by position.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Anim_TweenSlider_s(System.IntPtr l) {
        try {
            System.Int32 a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            System.Single a3;
            SLua.LuaObject.checkType(l,3,out a3);
            System.Single a4;
            SLua.LuaObject.checkType(l,4,out a4);
            System.Single a5;
            SLua.LuaObject.checkType(l,5,out a5);
            System.Single a6;
            SLua.LuaObject.checkType(l,6,out a6);
            UTweenEaseType a7;
            SLua.LuaObject.checkEnum(l,7,out a7);
            SLua.LuaFunction a8;
            SLua.LuaObject.checkType(l,8,out a8);
            UIProgressBarWrap.Anim_TweenSlider(a1,a2,a3,a4,a5,a6,a7,a8);
            return 0;
        }
        catch(System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// getTypeTable opens the table before the addMember calls, and createTypeMetatable closes it,
    /// so this order must stay. A new callback has to be added between them to be callable from
    /// Lua.
    /// </summary>
    public static void reg(System.IntPtr l) {
        SLua.LuaObject.getTypeTable(l,"UIProgressBarWrap");
        SLua.LuaObject.addMember(l,CreateAsChild_s);
        SLua.LuaObject.addMember(l,GetValue_s);
        SLua.LuaObject.addMember(l,SetValue_s);
        SLua.LuaObject.addMember(l,AddOnChange_s);
        SLua.LuaObject.addMember(l,AddOnDragFinished_s);
        SLua.LuaObject.addMember(l,Anim_TweenSlider_s);
        SLua.LuaObject.createTypeMetatable(l,constructor, typeof(UIProgressBarWrap),typeof(UIWidgetContainerWrap));
    }
}

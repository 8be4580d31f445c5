/// <summary>
/// Exposes AssetLoadQueue to Lua through SLua. Each static method is a native callback that reads
/// its arguments off the Lua stack, forwards them to the matching queue member, and pushes back any
/// result. reg builds the Lua type table by attaching every callback and then the constructor, so
/// it has to run on the Lua state before scripts can use AssetLoadQueue. Instance callbacks expect
/// the queue itself in stack slot 1, which a colon call such as q:Add(name, kind) supplies, so the
/// real arguments start at slot 2.
/// </summary>
public class Lua_AssetLoadQueue : SLua.LuaObject
{
    /// <summary>
    /// The attribute marks the method as a native-callable Lua C function. Under ahead-of-time
    /// compilation, a static method needs it before it can be handed to Lua as a function pointer.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(System.IntPtr l)
    {
        try {
            AssetLoadQueue o = new AssetLoadQueue();
            SLua.LuaObject.pushValue(l,o);
            // The returned count tells Lua how many values were pushed; here it is 1, the new
            // queue.
            return 1;
        }
        catch (System.Exception e) {
            // luaL_error turns the .NET exception text into a Lua error instead of letting the
            // exception escape the native callback. The return 0 after it only completes the int
            // signature.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Clear(System.IntPtr l)
    {
        try {
            // checkSelf fetches slot 1. If that slot holds some other object, the cast throws and
            // the catch reports it as a Lua error.
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            self.Clear();
            // Returns 0 because Clear leaves nothing on the stack for the Lua caller.
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Add(System.IntPtr l)
    {
        try {
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            System.String a1;
            SLua.LuaObject.checkType(l,2,out a1);
            AssetResourceType a2;
            // The resource type arrives as a Lua number, and checkEnum converts it to
            // AssetResourceType.
            SLua.LuaObject.checkEnum<AssetResourceType>(l,3,out a2);
            self.Add(a1,a2);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Add1 is a separate C# method, not an overload picked here. It takes the same name and type
    /// at slots 2 and 3, plus a Lua function at slot 4 that is passed through as an
    /// SLua.LuaFunction.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Add1(System.IntPtr l)
    {
        try {
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            System.String a1;
            SLua.LuaObject.checkType(l,2,out a1);
            AssetResourceType a2;
            SLua.LuaObject.checkEnum<AssetResourceType>(l,3,out a2);
            SLua.LuaFunction a3;
            SLua.LuaObject.checkType(l,4,out a3);
            self.Add1(a1,a2,a3);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Remove(System.IntPtr l)
    {
        try {
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            AssetReference a1;
            // Remove takes the AssetReference object, not the name and type that Add takes.
            SLua.LuaObject.checkType(l,2,out a1);
            self.Remove(a1);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int AsyncLoadAll(System.IntPtr l)
    {
        try {
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            SLua.LuaFunction a1;
            SLua.LuaObject.checkType(l,2,out a1);
            // The Lua function is handed to AsyncLoadAll as it is, and this wrapper pushes nothing
            // back.
            self.AsyncLoadAll(a1);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_IsLoading(System.IntPtr l)
    {
        try {
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            // Property getters push the current value and return 1, so Lua sees it as the result
            // of the field access.
            SLua.LuaObject.pushValue(l,self.IsLoading);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_Progress(System.IntPtr l)
    {
        try {
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.Progress);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_TotalCount(System.IntPtr l)
    {
        try {
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.TotalCount);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_ReadyCount(System.IntPtr l)
    {
        try {
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.ReadyCount);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_DepressUnGrab(System.IntPtr l)
    {
        try {
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.DepressUnGrab);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_DepressUnGrab(System.IntPtr l)
    {
        try {
            AssetLoadQueue self=(AssetLoadQueue)SLua.LuaObject.checkSelf(l);
            System.Boolean v;
            // In a setter, slot 1 is the queue and slot 2 is the assigned value, as in
            // q.DepressUnGrab = true.
            SLua.LuaObject.checkType(l,2,out v);
            self.DepressUnGrab=v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(System.IntPtr l)
    {
        // getTypeTable opens the table for the type name, each addMember attaches to it, and
        // createTypeMetatable completes it with the constructor and the C# type.
        SLua.LuaObject.getTypeTable(l,"AssetLoadQueue");
        SLua.LuaObject.addMember(l,Clear);
        SLua.LuaObject.addMember(l,Add);
        SLua.LuaObject.addMember(l,Add1);
        SLua.LuaObject.addMember(l,Remove);
        SLua.LuaObject.addMember(l,AsyncLoadAll);
        // A null setter leaves the property read-only from Lua; DepressUnGrab is the only one here
        // with both accessors.
        SLua.LuaObject.addMember(l,"IsLoading",get_IsLoading,null,true);
        SLua.LuaObject.addMember(l,"Progress",get_Progress,null,true);
        SLua.LuaObject.addMember(l,"TotalCount",get_TotalCount,null,true);
        SLua.LuaObject.addMember(l,"ReadyCount",get_ReadyCount,null,true);
        SLua.LuaObject.addMember(l,"DepressUnGrab",get_DepressUnGrab,set_DepressUnGrab,true);
        SLua.LuaObject.createTypeMetatable(l,constructor, typeof(AssetLoadQueue));
    }
}

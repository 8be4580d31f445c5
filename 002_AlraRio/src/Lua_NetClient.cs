/*
 * Exposes NetClient's static messaging calls to Lua. Four of the wrappers hand the raw Lua state
 * to NetClient, which reads its own arguments from the stack. RetrySendMsg takes no Lua arguments,
 * and its boolean result is pushed here. Every wrapper catches exceptions and raises them again as
 * Lua errors, so a script sees the exception text as an ordinary error instead of a CLR exception.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_NetClient :LuaObject {
    public Lua_NetClient(){}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendJsonMessage_s(IntPtr l)
    {
        try{
            // Returning 1 makes Lua take the top stack slot as the result, so whatever
            // SendJsonMessage leaves there is what the script receives.
            NetClient.SendJsonMessage(l);
            return 1;
        }
        catch(Exception e){
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SendAccountMessage_s(IntPtr l)
    {
        try{
            NetClient.SendAccountMessage(l);
            return 1;
        }
        catch(Exception e){
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetReceiveJsonMessageCallback_s(IntPtr l)
    {
        try{
            NetClient.SetReceiveJsonMessageCallback(l);
            return 1;
        }
        catch(Exception e){
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetMuXuRou_s(IntPtr l)
    {
        try{
            NetClient.SetMuXuRou(l);
            return 1;
        }
        catch(Exception e){
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RetrySendMsg_s(IntPtr l)
    {
        try{
            // Nothing is read from the Lua stack here; the call takes no arguments.
            System.Boolean ret_bool = NetClient.RetrySendMsg();
            pushValue(l, ret_bool);
            return 1;
        }
        catch(Exception e){
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(IntPtr l)
    {
        getTypeTable(l,"NetClient");
        addMember(l, SendJsonMessage_s);
        addMember(l, SendAccountMessage_s);
        addMember(l, SetReceiveJsonMessageCallback_s);
        addMember(l, SetMuXuRou_s);
        addMember(l, RetrySendMsg_s);
        // No constructor function is passed here.
        createTypeMetatable(l, typeof(NetClient));
    }
}

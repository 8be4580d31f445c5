/*
 * Exposes the static Json4Lua serializer to Lua. reg builds a type table named Json4Lua holding
 * two wrappers, and each wrapper turns any CLR exception into a Lua error that carries the
 * exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Json4Lua :LuaObject {
    public Lua_Json4Lua(){}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Deserialize_s(IntPtr l)
    {
        try{
            // Json4Lua.Deserialize gets the raw Lua state and reads its own input from the stack;
            // returning 1 makes Lua take the top stack slot as the result.
            Json4Lua.Deserialize(l);
            return 1;
        }
        catch(Exception e){
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Serialize_s(IntPtr l)
    {
        try{
            System.String ret_str = Json4Lua.Serialize(l);
            pushValue(l, ret_str);
            return 1;
        }
        catch(Exception e){
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(IntPtr l)
    {
        getTypeTable(l,"Json4Lua");
        addMember(l, Deserialize_s);
        addMember(l, Serialize_s);
        // No constructor function is passed here.
        createTypeMetatable(l, typeof(Json4Lua));
    }
}

/*
 * Exposes a string list to Lua through SLua. reg builds a type table holding AddItem, GetItemCount
 * and GetItem, and attaches constructor so Lua can create new lists. Each callback reads its
 * arguments from the Lua stack, calls the matching list method, pushes any result and returns how
 * many values it pushed. Exceptions become Lua errors carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_AlraRio_LuaType_StringList : LuaObject
{
	public Lua_AlraRio_LuaType_StringList()
    {
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			AlraRio.LuaType.StringList o = new AlraRio.LuaType.StringList();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddItem(IntPtr l) {
        try {
            // Instance calls use stack slot 1 for the list itself, so the string to add is read
            // from slot 2.
            AlraRio.LuaType.StringList self = (AlraRio.LuaType.StringList)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            self.AddItem(a1);
            // Returns 0 because AddItem pushes nothing back to Lua.
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetItemCount(IntPtr l) {
        try {
            AlraRio.LuaType.StringList self = (AlraRio.LuaType.StringList)checkSelf(l);
            System.Int32 ret = self.GetItemCount();
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetItem(IntPtr l) {
        try {
            AlraRio.LuaType.StringList self = (AlraRio.LuaType.StringList)checkSelf(l);
            System.Int32 a1;
            // The index goes to GetItem unchanged, with no conversion between Lua and C# numbering
            // here, so GetItem's own index rules apply as they are to Lua callers.
            checkType(l, 2, out a1);
            System.String ret = self.GetItem(a1);
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"AlraRio.LuaType.StringList");
		addMember(l,AddItem);
		addMember(l,GetItemCount);
		addMember(l,GetItem);
		createTypeMetatable(l,constructor, typeof(AlraRio.LuaType.StringList));
	}
}

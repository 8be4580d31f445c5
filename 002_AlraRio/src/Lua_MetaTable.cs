/*
 * Exposes the GetLuaValue method of SLua.MetaTable to Lua. The callback hands the Lua state to the
 * instance passed as self, and that instance decides how many values it returns.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_MetaTable : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLuaValue(IntPtr l)
	{
		try
		{
			SLua.MetaTable self=(SLua.MetaTable)checkSelf(l);
			return self.GetLuaValue(l);
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"SLua.MetaTable");
		addMember(l,GetLuaValue);
		createTypeMetatable(l,null, typeof(SLua.MetaTable));
	}
}

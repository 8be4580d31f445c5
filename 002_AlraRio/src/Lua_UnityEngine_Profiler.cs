/*
 * Registers UnityEngine.Profiler with Lua only through its constructor; reg adds no members to the
 * type table.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Profiler : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.Profiler();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Profiler");
		createTypeMetatable(l,constructor, typeof(UnityEngine.Profiler));
	}
}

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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enabled(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Profiler.enabled);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enabled(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l,2,out v);
			UnityEngine.Profiler.enabled=v;
			return 0;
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
		addMember(l,"enabled",get_enabled,set_enabled,false);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Profiler));
	}
}

/*
 * Exposes three read-only device facts to Lua: the model name, the operating system string and the
 * system memory size, which Unity reports in megabytes. Each getter reads the static engine
 * property at call time and pushes one value. reg gives all three properties null setters, so Lua
 * cannot assign them.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_SystemInfo : LuaObject
{
	/// <summary>
	/// Creates a SystemInfo instance for Lua, although the getters below read only static
	/// properties.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.SystemInfo();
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
	static public int get_deviceModel(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.SystemInfo.deviceModel);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_operatingSystem(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.SystemInfo.operatingSystem);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_systemMemorySize(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.SystemInfo.systemMemorySize);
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
		getTypeTable(l,"UnityEngine.SystemInfo");
		addMember(l,"deviceModel",get_deviceModel,null,false);
		addMember(l,"operatingSystem",get_operatingSystem,null,false);
		addMember(l,"systemMemorySize",get_systemMemorySize,null,false);
		createTypeMetatable(l,constructor, typeof(UnityEngine.SystemInfo));
	}
}

/*
 * Exposes ShaderCache to Lua. reg builds a "ShaderCache" type table holding the static Clear and
 * Find wrappers, and gives the metatable a constructor that makes a new instance. Each wrapper
 * reads its arguments from the Lua stack, calls the C# method, and returns how many values it
 * pushed back.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_ShaderCache : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new ShaderCache();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			// Any C# exception is turned into a Lua error that carries the exception's full text.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear_s(IntPtr l)
	{
		try
		{
			ShaderCache.Clear();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Find_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Static wrappers get no receiver, so Find's string argument sits at stack slot 1.
			checkType(l,1,out a1);
			var ret=ShaderCache.Find(a1);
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
		getTypeTable(l,"ShaderCache");
		addMember(l,Clear_s);
		addMember(l,Find_s);
		createTypeMetatable(l,constructor, typeof(ShaderCache));
	}
}

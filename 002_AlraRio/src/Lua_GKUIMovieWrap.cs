/*
 * Exposes movie playback control to Lua through two static calls that share the same two leading
 * integers. Play also reads a Boolean and a Lua function; Stop reads only the integers. Neither
 * pushes a result.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GKUIMovieWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new GKUIMovieWrap();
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
	static public int Play_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			// The script function in slot 4 reaches Play as an SLua.LuaFunction object.
			checkType(l,4,out a4);
			GKUIMovieWrap.Play(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Stop takes the same two leading integers as Play, in the same order.
			GKUIMovieWrap.Stop(a1,a2);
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
		getTypeTable(l,"GKUIMovieWrap");
		addMember(l,Play_s);
		addMember(l,Stop_s);
		createTypeMetatable(l,constructor, typeof(GKUIMovieWrap));
	}
}

/*
 * Exposes GameKit.TweenC to Lua through a static Add and three read/write Color properties: value,
 * from and to. Each accessor takes the instance from stack slot 1 via checkSelf, and each setter
 * takes the new Color from slot 2. reg creates the type table, then the members, then a metatable
 * whose base is Tween.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GameKit_TweenC : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add_s(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			UnityEngine.Color a3;
			checkType(l,3,out a3);
			// The third argument is converted to a Color, not a float as in the float-based tween
			// wrappers. A Lua value that checkType cannot convert throws, and the catch below
			// reports it to Lua as an error.
			var ret=GameKit.TweenC.Add(a1,a2,a3);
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
	static public int get_value(IntPtr l)
	{
		try
		{
			GameKit.TweenC self=(GameKit.TweenC)checkSelf(l);
			pushValue(l,self.value);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_value(IntPtr l)
	{
		try
		{
			GameKit.TweenC self=(GameKit.TweenC)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.value=v;
			// A setter pushes nothing, so returning 0 tells Lua the call has no results.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_from(IntPtr l)
	{
		try
		{
			GameKit.TweenC self=(GameKit.TweenC)checkSelf(l);
			pushValue(l,self.from);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_from(IntPtr l)
	{
		try
		{
			GameKit.TweenC self=(GameKit.TweenC)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.from=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_to(IntPtr l)
	{
		try
		{
			GameKit.TweenC self=(GameKit.TweenC)checkSelf(l);
			pushValue(l,self.to);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_to(IntPtr l)
	{
		try
		{
			GameKit.TweenC self=(GameKit.TweenC)checkSelf(l);
			UnityEngine.Color v;
			checkType(l,2,out v);
			self.to=v;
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
		getTypeTable(l,"GameKit.TweenC");
		addMember(l,Add_s);
		addMember(l,"value",get_value,set_value,true);
		addMember(l,"from",get_from,set_from,true);
		addMember(l,"to",get_to,set_to,true);
		// The base is Tween rather than TweenVec1, so inherited members resolve through the Tween
		// wrapper.
		createTypeMetatable(l,null, typeof(GameKit.TweenC),typeof(Tween));
	}
}

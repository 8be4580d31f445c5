/*
 * Lets Lua scripts create a GameKit.TweenA through a static Add taking a GameObject and two
 * floats, and read or write its float value property. reg fills the type table and links the
 * metatable to TweenVec1, so any members TweenA inherits are found through the base wrapper.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GameKit_TweenA : LuaObject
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
			System.Single a3;
			checkType(l,3,out a3);
			// The arguments are read from stack slots 1 to 3 in order, and the created tween is
			// pushed back as the single Lua result.
			var ret=GameKit.TweenA.Add(a1,a2,a3);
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
			GameKit.TweenA self=(GameKit.TweenA)checkSelf(l);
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
			GameKit.TweenA self=(GameKit.TweenA)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.value=v;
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
		getTypeTable(l,"GameKit.TweenA");
		addMember(l,Add_s);
		addMember(l,"value",get_value,set_value,true);
		createTypeMetatable(l,null, typeof(GameKit.TweenA),typeof(TweenVec1));
	}
}

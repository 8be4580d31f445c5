/*
 * Binds GameKit.TweenIntValue for Lua with four members: an overloaded static Add, SetCallback
 * (which hands a Lua function to an instance), a read-only IntValue and a read/write float value.
 * Add_s chooses an overload by the count and types of the arguments on the stack before converting
 * any of them.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GameKit_TweenIntValue : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// matchType checks the argument count as well as each type from slot 1. So Add(go,
			// 0.5, 0, 10) takes this branch, while Add(go, 0.5, 10), with argc 3, falls through to
			// the next one.
			if(matchType(l,argc,1,typeof(UnityEngine.GameObject),typeof(System.Single),typeof(System.Int32),typeof(System.Int32)))
			{
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				System.Int32 a3;
				checkType(l,3,out a3);
				System.Int32 a4;
				checkType(l,4,out a4);
				var ret=GameKit.TweenIntValue.Add(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.GameObject),typeof(System.Single),typeof(System.Int32)))
			{
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				System.Int32 a3;
				checkType(l,3,out a3);
				var ret=GameKit.TweenIntValue.Add(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			// This is reached when neither signature fits, for example with a string in slot 3 or
			// with five arguments.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCallback(IntPtr l)
	{
		try
		{
			GameKit.TweenIntValue self=(GameKit.TweenIntValue)checkSelf(l);
			SLua.LuaFunction a1;
			// Slot 1 holds the instance, and the Lua function comes from slot 2; it is passed to
			// the instance method as converted.
			checkType(l,2,out a1);
			self.SetCallback(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IntValue(IntPtr l)
	{
		try
		{
			GameKit.TweenIntValue self=(GameKit.TweenIntValue)checkSelf(l);
			pushValue(l,self.IntValue);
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
			GameKit.TweenIntValue self=(GameKit.TweenIntValue)checkSelf(l);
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
			GameKit.TweenIntValue self=(GameKit.TweenIntValue)checkSelf(l);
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
		getTypeTable(l,"GameKit.TweenIntValue");
		addMember(l,Add_s);
		addMember(l,SetCallback);
		// No setter is registered for IntValue, so this binding gives Lua no way to assign it.
		addMember(l,"IntValue",get_IntValue,null,true);
		addMember(l,"value",get_value,set_value,true);
		createTypeMetatable(l,null, typeof(GameKit.TweenIntValue),typeof(TweenVec1));
	}
}

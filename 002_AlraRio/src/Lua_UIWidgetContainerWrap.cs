/*
 * Exposes three static UIWidgetContainerWrap calls to Lua: reading and writing a float valueF
 * addressed by two integers, and tweening it. There is no self, so arguments come off the stack
 * starting at slot 1. reg registers no constructor and chains the type to UIControlWrap.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIWidgetContainerWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Anim_TweenValF_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			System.Single a6;
			checkType(l,6,out a6);
			UTweenEaseType a7;
			// Anim_TweenValF uses the same eight-slot layout as UITweenWrap's float tweens: two
			// integers, four floats, an ease enum in slot 7 and a Lua function in slot 8.
			checkEnum(l,7,out a7);
			SLua.LuaFunction a8;
			checkType(l,8,out a8);
			UIWidgetContainerWrap.Anim_TweenValF(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetValueF_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIWidgetContainerWrap.GetValueF(a1,a2);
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
	static public int SetValueF_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			// SetValueF takes the same two integers as GetValueF, plus the float to store, read
			// from slot 3.
			UIWidgetContainerWrap.SetValueF(a1,a2,a3);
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
		getTypeTable(l,"UIWidgetContainerWrap");
		addMember(l,Anim_TweenValF_s);
		addMember(l,GetValueF_s);
		addMember(l,SetValueF_s);
		createTypeMetatable(l,null, typeof(UIWidgetContainerWrap),typeof(UIControlWrap));
	}
}

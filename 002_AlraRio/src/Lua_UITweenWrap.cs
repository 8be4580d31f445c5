/*
 * Gives Lua a constructor and seven static tween calls on UITweenWrap. The six Anim_Tween*
 * bindings share one eight-slot layout: two integers, two floats, a pair of values whose type
 * depends on the call, a UTweenEaseType read as an enum, and a Lua function. All of these are
 * forwarded unchanged and nothing is returned to Lua. Stop takes only the two leading integers.
 * Unlike the other wrappers in this document, the metatable is created with no parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UITweenWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UITweenWrap();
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
	static public int Anim_TweenA_s(IntPtr l)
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
			// checkEnum reads slot 7 as an integer and converts it to UTweenEaseType, so Lua must
			// pass the numeric ease value, not its name.
			checkEnum(l,7,out a7);
			SLua.LuaFunction a8;
			// Slot 8 must hold a Lua function; its SLua.LuaFunction handle is passed on as the
			// last argument.
			checkType(l,8,out a8);
			UITweenWrap.Anim_TweenA(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Anim_TweenC_s(IntPtr l)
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
			// Anim_TweenC is the variant whose slots 5 and 6 take Vector4 values instead of
			// floats. A call such as Anim_TweenC(p, q, x, y, v1, v2, ease, fn) needs both v1 and
			// v2 to be convertible to Vector4.
			UnityEngine.Vector4 a5;
			checkType(l,5,out a5);
			UnityEngine.Vector4 a6;
			checkType(l,6,out a6);
			UTweenEaseType a7;
			checkEnum(l,7,out a7);
			SLua.LuaFunction a8;
			checkType(l,8,out a8);
			UITweenWrap.Anim_TweenC(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Anim_TweenFillAmount_s(IntPtr l)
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
			checkEnum(l,7,out a7);
			SLua.LuaFunction a8;
			checkType(l,8,out a8);
			UITweenWrap.Anim_TweenFillAmount(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Anim_TweenH_s(IntPtr l)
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
			checkEnum(l,7,out a7);
			SLua.LuaFunction a8;
			checkType(l,8,out a8);
			UITweenWrap.Anim_TweenH(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Anim_TweenWH_s(IntPtr l)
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
			// Anim_TweenWH takes Vector2 values in slots 5 and 6, so each value carries two
			// components, where Anim_TweenW and Anim_TweenH take single floats.
			UnityEngine.Vector2 a5;
			checkType(l,5,out a5);
			UnityEngine.Vector2 a6;
			checkType(l,6,out a6);
			UTweenEaseType a7;
			checkEnum(l,7,out a7);
			SLua.LuaFunction a8;
			checkType(l,8,out a8);
			UITweenWrap.Anim_TweenWH(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Anim_TweenW_s(IntPtr l)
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
			checkEnum(l,7,out a7);
			SLua.LuaFunction a8;
			checkType(l,8,out a8);
			UITweenWrap.Anim_TweenW(a1,a2,a3,a4,a5,a6,a7,a8);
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
			// Stop needs only the two integers that lead every Anim_Tween* call in this file.
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UITweenWrap.Stop(a1,a2);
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
		getTypeTable(l,"UITweenWrap");
		addMember(l,Anim_TweenA_s);
		addMember(l,Anim_TweenC_s);
		addMember(l,Anim_TweenFillAmount_s);
		addMember(l,Anim_TweenH_s);
		addMember(l,Anim_TweenWH_s);
		addMember(l,Anim_TweenW_s);
		addMember(l,Stop_s);
		// No parent type is passed, so no inherited bound members can be reached through
		// UITweenWrap.
		createTypeMetatable(l,constructor, typeof(UITweenWrap));
	}
}

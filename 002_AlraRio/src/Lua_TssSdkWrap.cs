/*
 * Exposes the static TssSdkWrap calls to Lua: two login notifications that each take a string and
 * a long, a game status flag, a switch for catching exceptions, and a query that returns a report
 * value. Each handler only converts its arguments and forwards them, and none keeps state.
 */
using SLua;
using System;
using UnityEngine;
using LuaInterface;
public class Lua_TssSdkWrap : LuaObject
{
	public Lua_TssSdkWrap()
	{
		return;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			{
				TssSdkWrap o = new TssSdkWrap();
				pushValue(l, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnQQLogin_s(IntPtr l)
	{
		try
		{
			string a1;
			// Slot 1 is read as a string and slot 2 as a long, in that order, before the call is
			// forwarded.
			checkType(l, 1, out a1);
			long a2;
			checkType(l, 2, out a2);
			TssSdkWrap.OnQQLogin(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnWeChatLogin_s(IntPtr l)
	{
		try
		{
			string a1;
			checkType(l, 1, out a1);
			// Takes the same argument order as OnQQLogin_s, a string then a long, but forwards
			// them to OnWeChatLogin.
			long a2;
			checkType(l, 2, out a2);
			TssSdkWrap.OnWeChatLogin(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UpdateGameStatus_s(IntPtr l)
	{
		try
		{
			bool a1;
			checkType(l, 1, out a1);
			TssSdkWrap.UpdateGameStatus(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTlogReport_s(IntPtr l)
	{
		try
		{
			// Takes no arguments and gives Lua one result, whatever GetTlogReport produced.
			var ret = TssSdkWrap.GetTlogReport();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EnableCatchException_s(IntPtr l)
	{
		try
		{
			bool a1;
			checkType(l, 1, out a1);
			TssSdkWrap.EnableCatchException(a1);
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
		getTypeTable(l, "TssSdkWrap");
		addMember(l, OnQQLogin_s);
		addMember(l, OnWeChatLogin_s);
		addMember(l, UpdateGameStatus_s);
		addMember(l, GetTlogReport_s);
		addMember(l, EnableCatchException_s);
		// A constructor is registered, so Lua can create a TssSdkWrap instance, even though every
		// method registered here is static.
		createTypeMetatable(l, constructor, typeof(TssSdkWrap));
	}
}

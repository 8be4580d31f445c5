/*
 * Binds TssSdkInt to Lua with only GetValue and SetValue. Unlike the double, float and long
 * bindings, it registers no value property, so Lua reaches the number only through these two
 * methods.
 */
using SLua;
using System;
using UnityEngine;
using LuaInterface;
using SecurityDataType.V1;
public class Lua_TssSdkInt : LuaObject
{
	public Lua_TssSdkInt()
	{
		return;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			{
				TssSdkInt o = new TssSdkInt();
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
	public static int GetValue(IntPtr l)
	{
		try
		{
			TssSdkInt self = (TssSdkInt)checkSelf(l);
			{
				var ret = self.GetValue();
				pushValue(l, ret);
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
	public static int SetValue(IntPtr l)
	{
		try
		{
			TssSdkInt self = (TssSdkInt)checkSelf(l);
			System.Int32 a1;
			// The int argument comes from slot 2, after the instance in slot 1, and goes straight
			// to SetValue.
			checkType(l, 2, out a1);
			self.SetValue(a1);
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
		getTypeTable(l, "TssSdkInt");
		addMember(l, GetValue);
		addMember(l, SetValue);
		createTypeMetatable(l, constructor, typeof(TssSdkInt));
	}
}

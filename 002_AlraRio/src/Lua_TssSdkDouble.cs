/*
 * Binds TssSdkDouble to Lua and offers its number two ways: the GetValue and SetValue methods, and
 * a value property. The property accessors convert between a plain double and the TssSdtDouble
 * field type with explicit casts, so Lua only ever sees or supplies ordinary numbers.
 */
using SLua;
using System;
using UnityEngine;
using LuaInterface;
using SecurityDataType.V1;
public class Lua_TssSdkDouble : LuaObject
{
	public Lua_TssSdkDouble()
	{
		return;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			{
				TssSdkDouble o = new TssSdkDouble();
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
			TssSdkDouble self = (TssSdkDouble)checkSelf(l);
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
			TssSdkDouble self = (TssSdkDouble)checkSelf(l);
			System.Double a1;
			// Slot 1 holds the instance, so the double argument is read from slot 2.
			checkType<double>(l, 2, out a1);
			self.SetValue(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_value(IntPtr l)
	{
		try
		{
			TssSdkDouble self = (TssSdkDouble)checkSelf(l);
			// The explicit cast turns the stored TssSdtDouble into a plain double before it is
			// pushed, so Lua gets a number and not the wrapper type.
			pushValue(l, (double)self.value);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_value(IntPtr l)
	{
		try
		{
			TssSdkDouble self = (TssSdkDouble)checkSelf(l);
			double v;
			checkType<double>(l, 2, out v);
			// Builds a new TssSdtDouble from the double by explicit conversion and assigns it to
			// the field directly, without going through SetValue.
			self.value = (TssSdtDouble)v;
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
		getTypeTable(l, "TssSdkDouble");
		addMember(l, GetValue);
		addMember(l, SetValue);
		addMember(l, "value", get_value, set_value, true);
		createTypeMetatable(l, constructor, typeof(TssSdkDouble));
	}
}

/*
 * Binds TssSdkLong to Lua through the GetValue and SetValue methods and a value property. The
 * property accessors convert with explicit casts between a plain long and the TssSdtLong field
 * type, so Lua handles ordinary numbers while the object stores the wrapped form.
 */
using SLua;
using System;
using UnityEngine;
using LuaInterface;
using SecurityDataType.V1;
public class Lua_TssSdkLong : LuaObject
{
	public Lua_TssSdkLong()
	{
		return;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			{
				TssSdkLong o = new TssSdkLong();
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
			TssSdkLong self = (TssSdkLong)checkSelf(l);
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
			TssSdkLong self = (TssSdkLong)checkSelf(l);
			System.Int64 a1;
			// The long argument is read from slot 2, after the instance in slot 1.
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_value(IntPtr l)
	{
		try
		{
			TssSdkLong self = (TssSdkLong)checkSelf(l);
			// The cast to long unwraps the TssSdtLong field so that a plain integer value is
			// pushed to Lua.
			pushValue(l, (long)self.value);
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
			TssSdkLong self = (TssSdkLong)checkSelf(l);
			long v;
			checkType(l, 2, out v);
			// A new TssSdtLong is produced from the long by explicit conversion and written to the
			// field directly, without calling SetValue.
			self.value = (TssSdtLong)v;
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
		getTypeTable(l, "TssSdkLong");
		addMember(l, GetValue);
		addMember(l, SetValue);
		addMember(l, "value", get_value, set_value, true);
		createTypeMetatable(l, constructor, typeof(TssSdkLong));
	}
}

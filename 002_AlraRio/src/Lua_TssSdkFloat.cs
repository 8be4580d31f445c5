/*
 * Binds TssSdkFloat to Lua through the GetValue and SetValue methods and a value property. The
 * property accessors cast between a plain float and the TssSdtFloat field type, so Lua reads and
 * writes an ordinary number while the object keeps the wrapped type.
 */
using SLua;
using System;
using UnityEngine;
using LuaInterface;
using SecurityDataType.V1;
public class Lua_TssSdkFloat : LuaObject
{
	public Lua_TssSdkFloat()
	{
		return;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			{
				TssSdkFloat o = new TssSdkFloat();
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
			TssSdkFloat self = (TssSdkFloat)checkSelf(l);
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
			TssSdkFloat self = (TssSdkFloat)checkSelf(l);
			System.Single a1;
			// The float argument comes from slot 2, after the instance in slot 1.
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
			TssSdkFloat self = (TssSdkFloat)checkSelf(l);
			// Casting the TssSdtFloat field to float before pushing hands Lua a plain number
			// instead of the wrapper.
			pushValue(l, (float)self.value);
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
			TssSdkFloat self = (TssSdkFloat)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			// The float is explicitly converted to a fresh TssSdtFloat and stored in the field,
			// bypassing SetValue.
			self.value = (TssSdtFloat)v;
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
		getTypeTable(l, "TssSdkFloat");
		addMember(l, GetValue);
		addMember(l, SetValue);
		addMember(l, "value", get_value, set_value, true);
		createTypeMetatable(l, constructor, typeof(TssSdkFloat));
	}
}

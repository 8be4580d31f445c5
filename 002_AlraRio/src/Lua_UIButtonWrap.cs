/*
 * Lets Lua call four static UIButtonWrap methods that address their target through numeric or
 * string arguments rather than an object. ClearOnClick, GetEnabled and SetEnabled take two
 * integers first. SetEnabledN takes an integer and then a string. Both setters take a boolean
 * third argument. Only GetEnabled pushes a result. reg gives no constructor and links
 * UIWidgetContainerWrap as the base type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIButtonWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearOnClick_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UIButtonWrap.ClearOnClick(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnabled_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Pushing the result and returning 1 makes it the single value the Lua call returns.
			var ret=UIButtonWrap.GetEnabled(a1,a2);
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
	static public int SetEnabledN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			// SetEnabledN differs from SetEnabled only in its second argument, a string instead of
			// an integer. The Lua call must pass integer, string, boolean in that order.
			checkType(l,3,out a3);
			UIButtonWrap.SetEnabledN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetEnabled_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			UIButtonWrap.SetEnabled(a1,a2,a3);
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
		getTypeTable(l,"UIButtonWrap");
		addMember(l,ClearOnClick_s);
		addMember(l,GetEnabled_s);
		addMember(l,SetEnabledN_s);
		addMember(l,SetEnabled_s);
		createTypeMetatable(l,null, typeof(UIButtonWrap),typeof(UIWidgetContainerWrap));
	}
}

/*
 * Exposes UIToggleWrap's static GetValue, SetValue and SetValueN to Lua, along with a constructor.
 * Each binding unpacks its positional arguments from the stack and calls straight through. reg
 * chains the metatable to UIWidgetContainerWrap, so the functions bound for that type are also
 * found through UIToggleWrap.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIToggleWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UIToggleWrap();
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
	static public int GetValue_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIToggleWrap.GetValue(a1,a2);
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
	static public int SetValueN_s(IntPtr l)
	{
		try
		{
			// SetValueN differs from SetValue only in its second argument. Here it is a string
			// instead of an integer, so Lua must pass a string in slot 2.
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			UIToggleWrap.SetValueN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetValue_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			UIToggleWrap.SetValue(a1,a2,a3);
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
		getTypeTable(l,"UIToggleWrap");
		addMember(l,GetValue_s);
		addMember(l,SetValueN_s);
		addMember(l,SetValue_s);
		createTypeMetatable(l,constructor, typeof(UIToggleWrap),typeof(UIWidgetContainerWrap));
	}
}

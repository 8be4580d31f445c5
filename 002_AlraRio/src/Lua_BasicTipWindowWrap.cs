/*
 * Lets Lua open the basic tip window and ask whether any are open, through BasicTipWindowWrap's
 * static calls. Show reads seven arguments in fixed order: a window type, four strings and two Lua
 * functions. It forwards them unchanged and returns nothing. The two query functions take no
 * arguments and push one result each.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_BasicTipWindowWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new BasicTipWindowWrap();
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
	static public int GetOpenedWindowCount_s(IntPtr l)
	{
		try
		{
			var ret=BasicTipWindowWrap.GetOpenedWindowCount();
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
	static public int IsOpened_s(IntPtr l)
	{
		try
		{
			var ret=BasicTipWindowWrap.IsOpened();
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
	static public int Show_s(IntPtr l)
	{
		try
		{
			BasicTipWindowType a1;
			// Slot 1 carries the window type as an integer, such as the Ok value from the
			// BasicTipWindowType enum table, and checkEnum converts it.
			checkEnum(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			SLua.LuaFunction a6;
			// Both callbacks reach Show as SLua.LuaFunction objects wrapping the script functions
			// in slots 6 and 7.
			checkType(l,6,out a6);
			SLua.LuaFunction a7;
			checkType(l,7,out a7);
			BasicTipWindowWrap.Show(a1,a2,a3,a4,a5,a6,a7);
			// Show pushes nothing, so the script gets no return value.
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
		getTypeTable(l,"BasicTipWindowWrap");
		addMember(l,GetOpenedWindowCount_s);
		addMember(l,IsOpened_s);
		addMember(l,Show_s);
		createTypeMetatable(l,constructor, typeof(BasicTipWindowWrap));
	}
}

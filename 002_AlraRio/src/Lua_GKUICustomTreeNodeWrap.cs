/*
 * Exposes two static tree-node calls to Lua. Both start with two integers in slots 1 and 2.
 * RemoveMyself then reads one Boolean and SetCollapsed two, and neither returns a value.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GKUICustomTreeNodeWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new GKUICustomTreeNodeWrap();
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
	static public int RemoveMyself_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			// Slot 3 must be a Boolean; it goes through as the third argument.
			checkType(l,3,out a3);
			GKUICustomTreeNodeWrap.RemoveMyself(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCollapsed_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			// The two Booleans go through in slot order, slot 3 as a3 and slot 4 as a4, so their
			// order in the script call matters.
			checkType(l,4,out a4);
			GKUICustomTreeNodeWrap.SetCollapsed(a1,a2,a3,a4);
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
		getTypeTable(l,"GKUICustomTreeNodeWrap");
		// Registered as RemoveMyself and SetCollapsed on the GKUICustomTreeNodeWrap table.
		addMember(l,RemoveMyself_s);
		addMember(l,SetCollapsed_s);
		createTypeMetatable(l,constructor, typeof(GKUICustomTreeNodeWrap));
	}
}

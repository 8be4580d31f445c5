/*
 * Binds six static navigation-button calls to Lua, in three pairs. ChangeButtonType and
 * ChangeDisabledType each take two integers and a NavigationButtonType. SetEnabled and SetOnClick
 * take two integers followed by a Boolean or a Lua function. Their N forms take an integer and a
 * string in the first two slots instead. Every call forwards its arguments unchanged and returns
 * nothing.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GKUINavigationButtonWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new GKUINavigationButtonWrap();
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
	static public int ChangeButtonType_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			NavigationButtonType a3;
			// checkEnum reads the button type in slot 3 as an integer and converts it to
			// NavigationButtonType.
			checkEnum(l,3,out a3);
			GKUINavigationButtonWrap.ChangeButtonType(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChangeDisabledType_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			NavigationButtonType a3;
			checkEnum(l,3,out a3);
			// The arguments are identical to ChangeButtonType's; only the target method differs,
			// so nothing here tells the two calls apart if a script swaps them.
			GKUINavigationButtonWrap.ChangeDisabledType(a1,a2,a3);
			return 0;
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
			// SetEnabledN takes a string in slot 2 where SetEnabled takes an integer; the rest of
			// the call is the same.
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			GKUINavigationButtonWrap.SetEnabledN(a1,a2,a3);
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
			// The Boolean in slot 3 is forwarded as given.
			GKUINavigationButtonWrap.SetEnabled(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetOnClickN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			// The click handler arrives as an SLua.LuaFunction wrapping the script function in
			// slot 3.
			checkType(l,3,out a3);
			GKUINavigationButtonWrap.SetOnClickN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetOnClick_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			// Same handler slot as SetOnClickN, but slot 2 is read as an integer here.
			GKUINavigationButtonWrap.SetOnClick(a1,a2,a3);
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
		getTypeTable(l,"GKUINavigationButtonWrap");
		// Lua sees each name without _s, so SetOnClickN_s is called as
		// GKUINavigationButtonWrap.SetOnClickN.
		addMember(l,ChangeButtonType_s);
		addMember(l,ChangeDisabledType_s);
		addMember(l,SetEnabledN_s);
		addMember(l,SetEnabled_s);
		addMember(l,SetOnClickN_s);
		addMember(l,SetOnClick_s);
		createTypeMetatable(l,constructor, typeof(GKUINavigationButtonWrap));
	}
}

/*
 * Exposes a navigation control to Lua through thirteen static calls on GKUINavigationWrap.
 * GetButtonItem stands alone; the other twelve come in pairs. The plain form of each pair starts
 * with two integers, and the N form starts with an integer and a string. GetButtonItem and both
 * GetSelectedId forms push one result, and the rest return nothing. Arguments are read from slot 1
 * upward and passed through without change.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GKUINavigationWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new GKUINavigationWrap();
			// The new instance is the one value pushed back to the script.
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
	static public int GetButtonItem_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			// GetButtonItem takes three integers and has no string-keyed form.
			checkType(l,3,out a3);
			var ret=GKUINavigationWrap.GetButtonItem(a1,a2,a3);
			// Its result is pushed as the call's single return value.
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
	static public int GetSelectedIdN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// GetSelectedIdN needs only the integer and the string; the selected id comes back as
			// one return value.
			var ret=GKUINavigationWrap.GetSelectedIdN(a1,a2);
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
	static public int GetSelectedId_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Same as the N form, but slot 2 is read as an integer.
			var ret=GKUINavigationWrap.GetSelectedId(a1,a2);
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
	static public int RegisterChangedEventN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			// The script's callback in slot 3 arrives as an SLua.LuaFunction object.
			checkType(l,3,out a3);
			GKUINavigationWrap.RegisterChangedEventN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterChangedEvent_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			// Passing the same slot-1 and slot-2 values with another function hands that new
			// function to RegisterChangedEvent as well; this wrapper keeps nothing between calls.
			GKUINavigationWrap.RegisterChangedEvent(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SelectN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			// Slot 3 is an integer in both Select forms; only slot 2 changes type between them.
			checkType(l,3,out a3);
			GKUINavigationWrap.SelectN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Select_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// Select(1, 2, 3) from Lua forwards a1 = 1, a2 = 2 and a3 = 3 in that order.
			GKUINavigationWrap.Select(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonEnabledN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// Every four-argument setter here shares this layout: two leading keys, an integer in
			// slot 3 and a Boolean in slot 4.
			System.Boolean a4;
			checkType(l,4,out a4);
			GKUINavigationWrap.SetButtonEnabledN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonEnabled_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// The Boolean in slot 4 goes through as the last argument of SetButtonEnabled.
			System.Boolean a4;
			checkType(l,4,out a4);
			GKUINavigationWrap.SetButtonEnabled(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonVisibleN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// Same layout as SetButtonEnabledN, with the call routed to SetButtonVisibleN.
			System.Boolean a4;
			checkType(l,4,out a4);
			GKUINavigationWrap.SetButtonVisibleN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonVisible_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// The integer form of the visibility setter; slot 2 is read as an integer rather than
			// a string.
			System.Boolean a4;
			checkType(l,4,out a4);
			GKUINavigationWrap.SetButtonVisible(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCanSelectedN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// Same layout as the other N setters: an integer, a string, an integer and a Boolean.
			System.Boolean a4;
			checkType(l,4,out a4);
			GKUINavigationWrap.SetCanSelectedN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCanSelected_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			// The integer-keyed counterpart of SetCanSelectedN, with four arguments forwarded in
			// order.
			System.Boolean a4;
			checkType(l,4,out a4);
			GKUINavigationWrap.SetCanSelected(a1,a2,a3,a4);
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
		// All thirteen functions carry the _s suffix, so each is registered as static under its
		// name without the suffix, for example GKUINavigationWrap.SetCanSelectedN.
		getTypeTable(l,"GKUINavigationWrap");
		addMember(l,GetButtonItem_s);
		addMember(l,GetSelectedIdN_s);
		addMember(l,GetSelectedId_s);
		addMember(l,RegisterChangedEventN_s);
		addMember(l,RegisterChangedEvent_s);
		addMember(l,SelectN_s);
		addMember(l,Select_s);
		addMember(l,SetButtonEnabledN_s);
		addMember(l,SetButtonEnabled_s);
		addMember(l,SetButtonVisibleN_s);
		addMember(l,SetButtonVisible_s);
		addMember(l,SetCanSelectedN_s);
		addMember(l,SetCanSelected_s);
		// createTypeMetatable completes the type and attaches constructor, so calling
		// GKUINavigationWrap() from Lua builds a new instance.
		createTypeMetatable(l,constructor, typeof(GKUINavigationWrap));
	}
}

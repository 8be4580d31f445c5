/*
 * Exposes three UIButton properties to Lua: the per-button isEnabled flag, the per-button onClick
 * list of EventDelegate entries, and the static current. Instance accessors take the button from
 * stack slot 1. The static pair ignores the receiver and reads or writes UIButton.current
 * directly. reg gives no constructor and sets UIWidgetContainer as the base type, so Lua only
 * works with buttons that already exist.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIButton : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isEnabled(IntPtr l)
	{
		try
		{
			UIButton self=(UIButton)checkSelf(l);
			pushValue(l,self.isEnabled);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isEnabled(IntPtr l)
	{
		try
		{
			UIButton self=(UIButton)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isEnabled=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_current(IntPtr l)
	{
		try
		{
			// current is static, so there is no checkSelf call, and the object the script used to
			// reach the property plays no part.
			pushValue(l,UIButton.current);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_current(IntPtr l)
	{
		try
		{
			UIButton v;
			// Even in this static setter the new value is at slot 2, because slot 1 holds whatever
			// the assignment was made on.
			checkType(l,2,out v);
			UIButton.current=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onClick(IntPtr l)
	{
		try
		{
			UIButton self=(UIButton)checkSelf(l);
			pushValue(l,self.onClick);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onClick(IntPtr l)
	{
		try
		{
			UIButton self=(UIButton)checkSelf(l);
			System.Collections.Generic.List<EventDelegate> v;
			checkType(l,2,out v);
			// The list passed from Lua is assigned as the new onClick. Entries are not appended to
			// the existing list.
			self.onClick=v;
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
		getTypeTable(l,"UIButton");
		addMember(l,"isEnabled",get_isEnabled,set_isEnabled,true);
		// The final flag is false here because current is static. The other two members pass true
		// and use checkSelf.
		addMember(l,"current",get_current,set_current,false);
		addMember(l,"onClick",get_onClick,set_onClick,true);
		createTypeMetatable(l,null, typeof(UIButton),typeof(UIWidgetContainer));
	}
}

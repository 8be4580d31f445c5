/*
 * Binds UIProgressBar to Lua as a set of property accessors plus a ForceUpdate method. Each
 * instance getter fetches the bar from stack slot 1 through checkSelf and pushes one value. Each
 * setter converts slot 2 to the property's C# type, assigns it and returns no results. The static
 * current accessors never read an instance. reg ties each getter and setter pair to a Lua property
 * name and attaches the type to UIWidgetContainer, so members bound for that type can be found
 * through inheritance.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIProgressBar : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ForceUpdate(IntPtr l)
	{
		try
		{
			// checkSelf reads slot 1, which holds the object the Lua method was called on, as in
			// bar:ForceUpdate(). If that object is of the wrong type, the cast throws and the
			// catch below reports it.
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			self.ForceUpdate();
			// Returns 0 because ForceUpdate pushes no result; the returned count tells Lua how
			// many stack values are results.
			return 0;
		}
		catch (Exception e)
		{
			// Turns any managed exception into a Lua error that carries the full exception text,
			// so the failure reaches the calling Lua script instead of leaving the callback as a
			// managed exception.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_alpha(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			pushValue(l,self.alpha);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_alpha(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			System.Single v;
			// The new value is in slot 2 because slot 1 is the instance. A Lua value that cannot
			// convert to a float fails here, before alpha is changed.
			checkType(l,2,out v);
			self.alpha=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_backgroundWidget(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			pushValue(l,self.backgroundWidget);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_backgroundWidget(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			UIWidget v;
			checkType(l,2,out v);
			self.backgroundWidget=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_foregroundWidget(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			pushValue(l,self.foregroundWidget);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_foregroundWidget(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			UIWidget v;
			checkType(l,2,out v);
			self.foregroundWidget=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_value(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			pushValue(l,self.value);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_value(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.value=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_valueF(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			pushValue(l,self.valueF);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_valueF(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.valueF=v;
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
			// current is static, so nothing is read from the stack before its value is pushed.
			pushValue(l,UIProgressBar.current);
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
			UIProgressBar v;
			// Slot 1 is ignored, so the new value must arrive in slot 2, just as it does for the
			// instance setters.
			checkType(l,2,out v);
			UIProgressBar.current=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_numberOfSteps(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			pushValue(l,self.numberOfSteps);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_numberOfSteps(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// No range check is done here; whatever integer Lua supplies is assigned directly.
			self.numberOfSteps=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onChange(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			pushValue(l,self.onChange);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onChange(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			System.Collections.Generic.List<EventDelegate> v;
			checkType(l,2,out v);
			// The assignment replaces the whole onChange list with the converted value; it does
			// not add to the list.
			self.onChange=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_thumb(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			pushValue(l,self.thumb);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_thumb(IntPtr l)
	{
		try
		{
			UIProgressBar self=(UIProgressBar)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.thumb=v;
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
		getTypeTable(l,"UIProgressBar");
		addMember(l,ForceUpdate);
		addMember(l,"alpha",get_alpha,set_alpha,true);
		addMember(l,"backgroundWidget",get_backgroundWidget,set_backgroundWidget,true);
		addMember(l,"foregroundWidget",get_foregroundWidget,set_foregroundWidget,true);
		addMember(l,"value",get_value,set_value,true);
		addMember(l,"valueF",get_valueF,set_valueF,true);
		// The false flag marks current as a static property, which matches get_current and
		// set_current, since neither calls checkSelf. Every other entry passes true because it is
		// a per-instance property.
		addMember(l,"current",get_current,set_current,false);
		addMember(l,"numberOfSteps",get_numberOfSteps,set_numberOfSteps,true);
		addMember(l,"onChange",get_onChange,set_onChange,true);
		addMember(l,"thumb",get_thumb,set_thumb,true);
		// A null constructor means Lua gets no way to create a UIProgressBar. Naming
		// UIWidgetContainer as the parent lets lookups fall back to members bound for that type.
		createTypeMetatable(l,null, typeof(UIProgressBar),typeof(UIWidgetContainer));
	}
}

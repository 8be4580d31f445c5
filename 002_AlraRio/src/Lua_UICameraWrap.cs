/// <summary>
/// Exposes UICameraWrap to Lua scripts through SLua. Each bound function forwards to the matching
/// UICameraWrap static method and reports how many values it pushed back onto the Lua stack. reg
/// builds the type table, adds the five static members and finishes it with the constructor, so reg
/// must run on a Lua state before scripts use these names. Any C# exception is turned into a Lua
/// error carrying the full exception text.
/// </summary>
public class Lua_UICameraWrap : SLua.LuaObject 
{
	public Lua_UICameraWrap()
	{
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			UICameraWrap o = new UICameraWrap();
			SLua.LuaObject.pushValue(l, o);
			// Returns 1 because exactly one value, the new object, was pushed onto the Lua stack.
			return 1;
		}
		catch (System.Exception e)
		{
			// luaL_error raises the error in the calling script and does not return in normal Lua,
			// so the return 0 after it only satisfies the compiler.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IncRaycastDepressCount_s(System.IntPtr l)
	{
		try
		{
			// The counter calls take no arguments, so nothing is read from the stack, nothing is
			// pushed, and 0 results are reported.
			UICameraWrap.IncRaycastDepressCount();
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int DecRaycastDepressCount_s(System.IntPtr l)
	{
		try
		{
			UICameraWrap.DecRaycastDepressCount();
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IncRaycastForceEnableCount_s(System.IntPtr l)
	{
		try
		{
			UICameraWrap.IncRaycastForceEnableCount();
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int DecRaycastForceEnableCount_s(System.IntPtr l)
	{
		try
		{
			UICameraWrap.DecRaycastForceEnableCount();
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetMultiTouchAvailable_s(System.IntPtr l)
	{
		try
		{
			System.Boolean a1;
			// The flag is read from stack position 1, the first argument of this static call, and
			// passed on unchanged.
			SLua.LuaObject.checkType(l, 1, out a1);
			UICameraWrap.SetMultiTouchAvailable(a1);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(System.IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "UICameraWrap");
		SLua.LuaObject.addMember(l, IncRaycastDepressCount_s);
		SLua.LuaObject.addMember(l, DecRaycastDepressCount_s);
		SLua.LuaObject.addMember(l, IncRaycastForceEnableCount_s);
		SLua.LuaObject.addMember(l, DecRaycastForceEnableCount_s);
		SLua.LuaObject.addMember(l, SetMultiTouchAvailable_s);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(UICameraWrap));
	}
}

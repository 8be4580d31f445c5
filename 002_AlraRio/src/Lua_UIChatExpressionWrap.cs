/// <summary>
/// Binds UIChatExpressionWrap's static methods into Lua via SLua. Every bound method reads two
/// integers from stack positions 1 and 2 and hands them through in that order, and
/// AsyncLoadFromAsset also reads a string from position 3. Only IsRunning pushes a result back. reg
/// has to run on the Lua state to publish the type table, its six members and the constructor
/// before scripts can call them.
/// </summary>
public class Lua_UIChatExpressionWrap : SLua.LuaObject 
{
	public Lua_UIChatExpressionWrap()
	{
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			UIChatExpressionWrap o = new UIChatExpressionWrap();
			// The new instance is left on the stack, and the 1 returned tells Lua there is one
			// result.
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Play_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			// Arguments are read in stack order and passed in the same order, so swapping the two
			// reads would swap the integers given to the call.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			UIChatExpressionWrap.Play(a1, a2);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Stop_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			UIChatExpressionWrap.Stop(a1, a2);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsRunning_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Boolean ret = UIChatExpressionWrap.IsRunning(a1, a2);
			// IsRunning is the only member here that returns a value: the bool is pushed and the
			// function reports 1 result, so the Lua caller gets true or false.
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message is e.ToString(), which includes the exception type and stack trace; the
			// return 0 is not reached in normal Lua.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Reset_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			UIChatExpressionWrap.Reset(a1, a2);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Clear_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			UIChatExpressionWrap.Clear(a1, a2);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AsyncLoadFromAsset_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.String a3;
			// The string comes from position 3, after the two integers, and nothing is pushed
			// back, so the Lua call itself yields no result.
			SLua.LuaObject.checkType(l, 3, out a3);
			UIChatExpressionWrap.AsyncLoadFromAsset(a1, a2, a3);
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
		// getTypeTable opens the table under this name, and the members are added to it before
		// createTypeMetatable closes the type with the constructor.
		SLua.LuaObject.getTypeTable(l, "UIChatExpressionWrap");
		SLua.LuaObject.addMember(l, Play_s);
		SLua.LuaObject.addMember(l, Stop_s);
		SLua.LuaObject.addMember(l, IsRunning_s);
		SLua.LuaObject.addMember(l, Reset_s);
		SLua.LuaObject.addMember(l, Clear_s);
		SLua.LuaObject.addMember(l, AsyncLoadFromAsset_s);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(UIChatExpressionWrap));
	}
}

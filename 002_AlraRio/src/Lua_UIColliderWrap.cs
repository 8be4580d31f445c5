/// <summary>
/// Binds UIColliderWrap to Lua through SLua with a constructor and a static getter and setter for
/// an enabled flag. Both take two integers from stack positions 1 and 2. reg registers the type
/// with UIControlWrap passed as its parent type, so SLua sets it up as deriving from that type on
/// the Lua side.
/// </summary>
public class Lua_UIColliderWrap : SLua.LuaObject 
{
	public Lua_UIColliderWrap()
	{
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			UIColliderWrap o = new UIColliderWrap();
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
	public static int GetEnabled_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Boolean ret = UIColliderWrap.GetEnabled(a1, a2);
			SLua.LuaObject.pushValue(l, ret);
			// The Boolean result is pushed and 1 returned, so Lua gets a single value.
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetEnabled_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Boolean a3;
			// The new flag is read from position 3, after the two integers, and nothing is pushed
			// back.
			SLua.LuaObject.checkType(l, 3, out a3);
			UIColliderWrap.SetEnabled(a1, a2, a3);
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
		SLua.LuaObject.getTypeTable(l, "UIColliderWrap");
		SLua.LuaObject.addMember(l, GetEnabled_s);
		SLua.LuaObject.addMember(l, SetEnabled_s);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(UIColliderWrap), typeof(UIControlWrap));
	}
}

/// <summary>
/// Lets Lua scripts drive UIChatListWrap's static methods through SLua. Each bound function reads
/// two integers from stack positions 1 and 2 as its first two arguments, then any extra arguments
/// the method takes: a Lua function, an int, two longs and a bool, or a single bool. It forwards
/// them and pushes a single result only for the int getters and the IsAtHead and IsAtEnd checks.
/// Exceptions become Lua errors carrying the exception's ToString text. reg publishes the type
/// table with all eighteen static members and the constructor, and must run on a Lua state before
/// scripts use the type.
/// </summary>
public class Lua_UIChatListWrap : SLua.LuaObject 
{
	public Lua_UIChatListWrap()
	{
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			UIChatListWrap o = new UIChatListWrap();
			SLua.LuaObject.pushValue(l, o);
			// One value, the new instance, is left on the stack, so 1 is returned.
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OnInitializeItem_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			SLua.LuaFunction a3;
			// The callback is read from stack position 3 as an SLua LuaFunction object and passed
			// on as is; this wrapper never invokes it.
			SLua.LuaObject.checkType(l, 3, out a3);
			UIChatListWrap.OnInitializeItem(a1, a2, a3);
			return 0;
		}
		catch (System.Exception e)
		{
			// If any argument read or the call itself throws, the exception is caught here and its
			// text becomes the Lua error.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OnRemoveItemData_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			SLua.LuaFunction a3;
			// This has the same shape as OnInitializeItem: two integers, then a Lua function at
			// position 3.
			SLua.LuaObject.checkType(l, 3, out a3);
			UIChatListWrap.OnRemoveItemData(a1, a2, a3);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetMaxDataCount_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Int32 a3;
			// The third integer is the value handed to SetMaxDataCount; GetMaxDataCount below
			// takes only the first two integers.
			SLua.LuaObject.checkType(l, 3, out a3);
			UIChatListWrap.SetMaxDataCount(a1, a2, a3);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetMaxDataCount_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Int32 ret = UIChatListWrap.GetMaxDataCount(a1, a2);
			SLua.LuaObject.pushValue(l, ret);
			// The int result is pushed and 1 returned, so the Lua caller receives exactly one
			// number.
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetDataCount_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Int32 ret = UIChatListWrap.GetDataCount(a1, a2);
			SLua.LuaObject.pushValue(l, ret);
			// GetDataCount takes the same two integer arguments as GetMaxDataCount, so a script
			// can read both counts for the same pair.
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetItemWidth_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			// The width and height getters follow the same two-integer pattern, and each returns
			// one int to Lua.
			System.Int32 ret = UIChatListWrap.GetItemWidth(a1, a2);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetItemHeight_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Int32 ret = UIChatListWrap.GetItemHeight(a1, a2);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ResetChildPositions_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			UIChatListWrap.ResetChildPositions(a1, a2);
			// Methods with no result return 0, so a Lua caller that assigns the call's value gets
			// nil.
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ResetContent_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			UIChatListWrap.ResetContent(a1, a2);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int WrapContent_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			UIChatListWrap.WrapContent(a1, a2);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddRecord_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Int64 a3;
			// Positions 3 and 4 are read as Int64 rather than Int32, the only 64-bit reads in this
			// file, and position 5 as a bool. All five go to AddRecord in stack order.
			SLua.LuaObject.checkType(l, 3, out a3);
			System.Int64 a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			System.Boolean a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			UIChatListWrap.AddRecord(a1, a2, a3, a4, a5);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ResetPosition_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Boolean a3;
			// The bool at position 3 is the only extra argument for ResetPosition,
			// ResetBackPosition, UpdatePosition and SetDragEnabled.
			SLua.LuaObject.checkType(l, 3, out a3);
			UIChatListWrap.ResetPosition(a1, a2, a3);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ResetBackPosition_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Boolean a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			UIChatListWrap.ResetBackPosition(a1, a2, a3);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearAll_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			UIChatListWrap.ClearAll(a1, a2);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int UpdatePosition_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Boolean a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			UIChatListWrap.UpdatePosition(a1, a2, a3);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetDragEnabled_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Boolean a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			UIChatListWrap.SetDragEnabled(a1, a2, a3);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsAtHead_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Boolean ret = UIChatListWrap.IsAtHead(a1, a2);
			// IsAtHead and IsAtEnd push a bool and return 1, so Lua receives true or false as a
			// single result.
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// luaL_error does not return in normal Lua, so this return 0 exists only for the
			// compiler.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsAtEnd_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Boolean ret = UIChatListWrap.IsAtEnd(a1, a2);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(System.IntPtr l)
	{
		// Members are attached between getTypeTable and createTypeMetatable, and a function left
		// out of this list cannot be called from Lua even though it is defined above.
		SLua.LuaObject.getTypeTable(l, "UIChatListWrap");
		SLua.LuaObject.addMember(l, OnInitializeItem_s);
		SLua.LuaObject.addMember(l, OnRemoveItemData_s);
		SLua.LuaObject.addMember(l, SetMaxDataCount_s);
		SLua.LuaObject.addMember(l, GetMaxDataCount_s);
		SLua.LuaObject.addMember(l, GetDataCount_s);
		SLua.LuaObject.addMember(l, GetItemWidth_s);
		SLua.LuaObject.addMember(l, GetItemHeight_s);
		SLua.LuaObject.addMember(l, ResetChildPositions_s);
		SLua.LuaObject.addMember(l, ResetContent_s);
		SLua.LuaObject.addMember(l, WrapContent_s);
		SLua.LuaObject.addMember(l, AddRecord_s);
		SLua.LuaObject.addMember(l, ResetPosition_s);
		SLua.LuaObject.addMember(l, ResetBackPosition_s);
		SLua.LuaObject.addMember(l, ClearAll_s);
		SLua.LuaObject.addMember(l, UpdatePosition_s);
		SLua.LuaObject.addMember(l, SetDragEnabled_s);
		SLua.LuaObject.addMember(l, IsAtHead_s);
		SLua.LuaObject.addMember(l, IsAtEnd_s);
		// createTypeMetatable closes the type table and ties the constructor wrapper to the
		// UIChatListWrap type.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(UIChatListWrap));
	}
}

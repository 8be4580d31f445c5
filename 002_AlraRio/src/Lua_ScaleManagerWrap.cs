/*
 * Exposes the static members of ScaleManagerWrap to Lua through SLua. Each callback reads its
 * arguments by position from the Lua stack, passes them to the matching static method, pushes any
 * result and returns how many values it pushed. reg builds the Lua type table, adds each callback
 * and attaches constructor through createTypeMetatable. Enum results and arguments cross as
 * integers, the same values stored in the ScaleManager.ScaleType, ScopeType and ScaleTarget
 * tables. Every callback turns a C# exception into a Lua error.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_ScaleManagerWrap : LuaObject
{
	/// <summary>
	/// Lua-callable constructor: builds a new ScaleManagerWrap, pushes it and returns 1, so Lua
	/// receives exactly one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new ScaleManagerWrap();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			// The exception's ToString text, which includes type, message and stack trace, becomes
			// the Lua error message; the 0 below reports no pushed results.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static binding with no self object, so Lua stack slots 1 and 2 map directly to the two
	/// integer parameters; a Lua call GetPadding(3, 7) passes 3 first and 7 second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPadding_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=ScaleManagerWrap.GetPadding(a1,a2);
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
	static public int GetScaleType_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=ScaleManagerWrap.GetScaleType(a1,a2);
			// The enum is pushed as its integer value, so Lua can compare it with the
			// ScaleManager.ScaleType table entries, which hold the same integer casts.
			pushEnum(l,(int)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetScopeType_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=ScaleManagerWrap.GetScopeType(a1,a2);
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
	static public int GetTarget_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=ScaleManagerWrap.GetTarget(a1,a2);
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
	static public int IsAutoCreatePanel_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=ScaleManagerWrap.IsAutoCreatePanel(a1,a2);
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
	static public int Resize_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			ScaleManagerWrap.Resize(a1,a2);
			// Resize returns nothing, so the callback returns 0 and the Lua caller gets no values
			// back.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAutoCreatePanel_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			ScaleManagerWrap.SetAutoCreatePanel(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPadding_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			ScaleManagerWrap.SetPadding(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetScaleType_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			ScaleManager.ScaleType a3;
			// checkEnum reads slot 3 as an enum, so Lua passes a number such as an entry of the
			// ScaleManager.ScaleType table.
			checkEnum(l,3,out a3);
			ScaleManagerWrap.SetScaleType(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetScopeType_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			ScaleManager.ScopeType a3;
			checkEnum(l,3,out a3);
			ScaleManagerWrap.SetScopeType(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTarget_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			ScaleManager.ScaleTarget a3;
			checkEnum(l,3,out a3);
			ScaleManagerWrap.SetTarget(a1,a2,a3);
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
		// Adds the eleven static callbacks to the ScaleManagerWrap table; createTypeMetatable then
		// runs after them and sets constructor as the Lua-side constructor.
		getTypeTable(l,"ScaleManagerWrap");
		addMember(l,GetPadding_s);
		addMember(l,GetScaleType_s);
		addMember(l,GetScopeType_s);
		addMember(l,GetTarget_s);
		addMember(l,IsAutoCreatePanel_s);
		addMember(l,Resize_s);
		addMember(l,SetAutoCreatePanel_s);
		addMember(l,SetPadding_s);
		addMember(l,SetScaleType_s);
		addMember(l,SetScopeType_s);
		addMember(l,SetTarget_s);
		createTypeMetatable(l,constructor, typeof(ScaleManagerWrap));
	}
}

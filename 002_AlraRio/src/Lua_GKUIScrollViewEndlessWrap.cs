/*
 * Makes GKUIScrollViewEndlessWrap callable from Lua through SLua: a constructor and three static
 * functions. Each function reads its arguments by position from the Lua stack, passes them to the
 * static C# method of the same name, and turns any thrown exception into a Lua error. reg records
 * GKUIScrollViewWrap as the parent type of this one.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GKUIScrollViewEndlessWrap : LuaObject
{
	/// <summary>
	/// MonoPInvokeCallback lets this static method be handed to native Lua as a callback in
	/// ahead-of-time compiled builds. The int it returns is the number of values pushed, here the
	/// single new object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new GKUIScrollViewEndlessWrap();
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
	static public int SetInitializeItemCallback_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			// Static functions have no self, so the arguments start at stack slot 1 and run in
			// call order.
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			// Slot 3 must hold a Lua function, which is forwarded as an SLua.LuaFunction handle.
			checkType(l,3,out a3);
			GKUIScrollViewEndlessWrap.SetInitializeItemCallback(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetMaxIndex_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			GKUIScrollViewEndlessWrap.SetMaxIndex(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetMinIndex_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			GKUIScrollViewEndlessWrap.SetMinIndex(a1,a2,a3);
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
		getTypeTable(l,"GKUIScrollViewEndlessWrap");
		addMember(l,SetInitializeItemCallback_s);
		addMember(l,SetMaxIndex_s);
		addMember(l,SetMinIndex_s);
		createTypeMetatable(l,constructor, typeof(GKUIScrollViewEndlessWrap),typeof(GKUIScrollViewWrap));
	}
}

/*
 * Bridges Lua scripts to Collider2DWrap, whose operations all take two integers from Lua arguments
 * 1 and 2. Each Set wrapper also reads a Lua function as argument 3 and passes it on for collision
 * or trigger enter, exit or stay. The Clear wrappers and ClearAllEvent take only the integer pair.
 * No wrapper except constructor pushes a result, so they all return zero values to Lua. reg
 * registers the thirteen wrappers plus constructor under the Collider2DWrap type table. A wrong
 * argument type or an exception inside Collider2DWrap reaches the script as a Lua error holding
 * the exception text.
 */
using UnityEngine;

public class Lua_Collider2DWrap : SLua.LuaObject
{
    public Lua_Collider2DWrap()
	{
	}
	/// <summary>
	/// Returns 1 because exactly one value, the new instance, is left on the Lua stack. This count
	/// must match what was pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			Collider2DWrap o = new Collider2DWrap();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearAllEvent_s(System.IntPtr l)
	{
		try
		{
			// Only the two integers are read. Which callbacks are dropped for that pair is decided
			// entirely by ClearAllEvent.
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Collider2DWrap.ClearAllEvent(a1,a2);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetOnCollisionEnter_s(System.IntPtr l)
	{
		try
		{
			// Arguments are checked in order before the wrapped call runs. For example, if
			// argument 2 is not a number, checkType fails, control goes to the catch, and nothing
			// is handed to SetOnCollisionEnter.
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			// The LuaFunction object holds the script function on the C# side, so Collider2DWrap
			// can keep it and call it after this wrapper has returned.
			SLua.LuaFunction   a3;
			SLua.LuaObject.checkType(l,3,out a3);
			Collider2DWrap.SetOnCollisionEnter(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearCollisionEnter_s(System.IntPtr l)
	{
		try
		{
			// Clear wrappers receive no function, so a script cannot pick one callback among
			// several here. What is removed for the pair is up to ClearCollisionEnter.
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Collider2DWrap.ClearCollisionEnter(a1,a2);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetOnCollisionExit_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			SLua.LuaFunction   a3;
			SLua.LuaObject.checkType(l,3,out a3);
			Collider2DWrap.SetOnCollisionExit(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearCollisionExit_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Collider2DWrap.ClearCollisionExit(a1,a2);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetOnCollisionStay_s(System.IntPtr l)
	{
		try
		{
			// Same three-argument shape as the other Set wrappers: two integers, then a function
			// at index 3.
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			SLua.LuaFunction   a3;
			SLua.LuaObject.checkType(l,3,out a3);
			Collider2DWrap.SetOnCollisionStay(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearCollisionStay_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Collider2DWrap.ClearCollisionStay(a1,a2);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetOnTriggerEnter_s(System.IntPtr l)
	{
		try
		{
			// Trigger wrappers mirror the collision ones argument for argument, so code written
			// for one kind carries over to the other unchanged.
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			SLua.LuaFunction   a3;
			SLua.LuaObject.checkType(l,3,out a3);
			Collider2DWrap.SetOnTriggerEnter(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearTriggerEnter_s(System.IntPtr l)
	{
		try
		{
			// Pairs with SetOnTriggerEnter_s. Scripts pass the same two integers to undo that
			// registration.
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Collider2DWrap.ClearTriggerEnter(a1,a2);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetOnTriggerExit_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			SLua.LuaFunction   a3;
			SLua.LuaObject.checkType(l,3,out a3);
			Collider2DWrap.SetOnTriggerExit(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearTriggerExit_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Collider2DWrap.ClearTriggerExit(a1,a2);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetOnTriggerStay_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			SLua.LuaFunction   a3;
			SLua.LuaObject.checkType(l,3,out a3);
			Collider2DWrap.SetOnTriggerStay(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearTriggerStay_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Collider2DWrap.ClearTriggerStay(a1,a2);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The order of addMember calls only sets the order in which names are added. It does not
	/// change how they are looked up.
	/// </summary>
	public static void reg(System.IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "Collider2DWrap");
		SLua.LuaObject.addMember(l,ClearAllEvent_s);
		SLua.LuaObject.addMember(l,SetOnCollisionEnter_s);
		SLua.LuaObject.addMember(l,ClearCollisionEnter_s);
		SLua.LuaObject.addMember(l,SetOnCollisionExit_s);
		SLua.LuaObject.addMember(l,ClearCollisionExit_s);
		SLua.LuaObject.addMember(l,SetOnCollisionStay_s);
		SLua.LuaObject.addMember(l,ClearCollisionStay_s);
		SLua.LuaObject.addMember(l,SetOnTriggerEnter_s);
		SLua.LuaObject.addMember(l,ClearTriggerEnter_s);
		SLua.LuaObject.addMember(l,SetOnTriggerExit_s);
		SLua.LuaObject.addMember(l,ClearTriggerExit_s);
		SLua.LuaObject.addMember(l,SetOnTriggerStay_s);
		SLua.LuaObject.addMember(l,ClearTriggerStay_s);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(Collider2DWrap));
	}
}

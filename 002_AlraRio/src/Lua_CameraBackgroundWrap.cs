/*
 * Exposes the static members of CameraBackgroundWrap to Lua through SLua. Each wrapper reads its
 * arguments from the Lua stack, calls the matching static method and pushes any result back. reg
 * must run against a Lua state to build the CameraBackgroundWrap type table, adding every wrapper
 * and then attaching constructor so scripts can create an instance. An exception from reading
 * arguments or from the wrapped call is reported to the script as a Lua error carrying the
 * exception text, so it does not escape into native code.
 */
using UnityEngine;

public class Lua_CameraBackgroundWrap : SLua.LuaObject
{
    public Lua_CameraBackgroundWrap()
	{
	}
	/// <summary>
	/// The callback attribute lets native Lua call this static method on ahead-of-time compiled
	/// platforms. The returned int is the number of results left on the Lua stack, here the one new
	/// instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			CameraBackgroundWrap o = new CameraBackgroundWrap();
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
	public static int DevicesCount_s(System.IntPtr l)
	{
		try
		{
			int o = CameraBackgroundWrap.DevicesCount();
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
	public static int CheckPermission_s(System.IntPtr l)
	{
		try
		{
			// Argument 1 must be a Lua function. Nothing is pushed, so any outcome reaches the
			// script only if CheckPermission calls that function.
			SLua.LuaFunction  f;
			SLua.LuaObject.checkType(l,1,out f);
			CameraBackgroundWrap.CheckPermission(f);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int PlaySE_s(System.IntPtr l)
	{
		try
		{
			CameraBackgroundWrap.PlaySE();
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsInit_s(System.IntPtr l)
	{
		try
		{
			// Arguments are read from index 1 because these are static members with no self, so
			// scripts call them with a dot, not a colon. A colon call would shift every argument
			// by one.
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			bool o = CameraBackgroundWrap.IsInit(a1,a2);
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
	public static int SwitchCamera_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			CameraBackgroundWrap.SwitchCamera(a1,a2);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int PlayCamera_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			CameraBackgroundWrap.PlayCamera(a1,a2);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int StopCamera_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			CameraBackgroundWrap.StopCamera(a1,a2);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable opens the table that each addMember call fills, so createTypeMetatable has to
	/// come last. addMember takes the Lua-side name from the method name, so renaming a wrapper
	/// changes what scripts see.
	/// </summary>
	public static void reg(System.IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "CameraBackgroundWrap");
		SLua.LuaObject.addMember(l,DevicesCount_s);
		SLua.LuaObject.addMember(l,CheckPermission_s);
		SLua.LuaObject.addMember(l,PlaySE_s);
		SLua.LuaObject.addMember(l,IsInit_s);
		SLua.LuaObject.addMember(l,SwitchCamera_s);
		SLua.LuaObject.addMember(l,PlayCamera_s);
		SLua.LuaObject.addMember(l,StopCamera_s);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(CameraBackgroundWrap));
	}
}

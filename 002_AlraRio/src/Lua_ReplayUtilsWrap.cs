/*
 * Exposes the static methods of ReplayUtilsWrap to Lua through SLua. Each wrapper reads any
 * arguments off the Lua stack by position, runs the method, and returns 1 if it pushed a result or
 * 0 otherwise. Exceptions become Lua errors carrying the exception text. reg builds the
 * ReplayUtilsWrap type table, adds every wrapper and finishes with the constructor and metatable.
 */
using System;
using SLua;
using LuaInterface;
/// <summary>
/// Keeps no fields; every wrapper relies only on the Lua state pointer passed to it.
/// </summary>
public class Lua_ReplayUtilsWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// Reads no slots, so any arguments given to ReplayUtilsWrap() in Lua are ignored.
			var ret=new ReplayUtilsWrap();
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
	static public int CanUseReplay_s(IntPtr l)
	{
		try
		{
			// No slots are read, so extra Lua arguments are left unused; the result is pushed as
			// the single return value.
			var ret=ReplayUtilsWrap.CanUseReplay();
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
	static public int Discard_s(IntPtr l)
	{
		try
		{
			// Takes no arguments and pushes nothing, so Lua sees no return values.
			ReplayUtilsWrap.Discard();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Hasmac_s(IntPtr l)
	{
		try
		{
			var ret=ReplayUtilsWrap.Hasmac();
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
	static public int Prepare_s(IntPtr l)
	{
		try
		{
			// Slot 1 must be a Lua function; it is passed to Prepare rather than called here.
			SLua.LuaFunction a1;
			checkType(l,1,out a1);
			ReplayUtilsWrap.Prepare(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplayInitBroadcast_s(IntPtr l)
	{
		try
		{
			ReplayUtilsWrap.ReplayInitBroadcast();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplayIsReplayPreparing_s(IntPtr l)
	{
		try
		{
			var ret=ReplayUtilsWrap.ReplayIsReplayPreparing();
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
	static public int ReplayPauseBroadcast_s(IntPtr l)
	{
		try
		{
			ReplayUtilsWrap.ReplayPauseBroadcast();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplayPrepareErrorLog_s(IntPtr l)
	{
		try
		{
			var ret=ReplayUtilsWrap.ReplayPrepareErrorLog();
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
	static public int ReplayRecordAvailable_s(IntPtr l)
	{
		try
		{
			var ret=ReplayUtilsWrap.ReplayRecordAvailable();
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
	static public int ReplayResumeBroadcast_s(IntPtr l)
	{
		try
		{
			ReplayUtilsWrap.ReplayResumeBroadcast();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaySetCameraPreView_s(IntPtr l)
	{
		try
		{
			// A single boolean in slot 1; ReplaySetCamera, ReplaySetFloatWindow and
			// ReplaySetMicrophone share this shape.
			System.Boolean a1;
			checkType(l,1,out a1);
			ReplayUtilsWrap.ReplaySetCameraPreView(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaySetCamera_s(IntPtr l)
	{
		try
		{
			System.Boolean a1;
			checkType(l,1,out a1);
			ReplayUtilsWrap.ReplaySetCamera(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaySetFloatWindow_s(IntPtr l)
	{
		try
		{
			System.Boolean a1;
			checkType(l,1,out a1);
			ReplayUtilsWrap.ReplaySetFloatWindow(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaySetMicrophone_s(IntPtr l)
	{
		try
		{
			System.Boolean a1;
			checkType(l,1,out a1);
			ReplayUtilsWrap.ReplaySetMicrophone(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplayStartBroadcast_s(IntPtr l)
	{
		try
		{
			ReplayUtilsWrap.ReplayStartBroadcast();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplayState_s(IntPtr l)
	{
		try
		{
			// The value returned by ReplayState is pushed unchanged as the one result.
			var ret=ReplayUtilsWrap.ReplayState();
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
	static public int ReplayStopBroadcast_s(IntPtr l)
	{
		try
		{
			ReplayUtilsWrap.ReplayStopBroadcast();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowWindow_s(IntPtr l)
	{
		try
		{
			// ShowWindow, Start and Stop each take only a Lua function in slot 1, and none of them
			// returns a value to Lua.
			SLua.LuaFunction a1;
			checkType(l,1,out a1);
			ReplayUtilsWrap.ShowWindow(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Start_s(IntPtr l)
	{
		try
		{
			SLua.LuaFunction a1;
			checkType(l,1,out a1);
			ReplayUtilsWrap.Start(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop_s(IntPtr l)
	{
		try
		{
			SLua.LuaFunction a1;
			checkType(l,1,out a1);
			ReplayUtilsWrap.Stop(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TryDiscard_s(IntPtr l)
	{
		try
		{
			ReplayUtilsWrap.TryDiscard();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isSupportBroadcast_s(IntPtr l)
	{
		try
		{
			// Registered under this lower-case name like the rest, so Lua scripts must use the
			// same casing.
			var ret=ReplayUtilsWrap.isSupportBroadcast();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must run on a Lua state before scripts reach ReplayUtilsWrap. The table is opened first,
	/// then 22 wrappers are added, then the table is completed with the constructor and bound to
	/// typeof(ReplayUtilsWrap).
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"ReplayUtilsWrap");
		addMember(l,CanUseReplay_s);
		addMember(l,Discard_s);
		addMember(l,Hasmac_s);
		addMember(l,Prepare_s);
		addMember(l,ReplayInitBroadcast_s);
		addMember(l,ReplayIsReplayPreparing_s);
		addMember(l,ReplayPauseBroadcast_s);
		addMember(l,ReplayPrepareErrorLog_s);
		addMember(l,ReplayRecordAvailable_s);
		addMember(l,ReplayResumeBroadcast_s);
		addMember(l,ReplaySetCameraPreView_s);
		addMember(l,ReplaySetCamera_s);
		addMember(l,ReplaySetFloatWindow_s);
		addMember(l,ReplaySetMicrophone_s);
		addMember(l,ReplayStartBroadcast_s);
		addMember(l,ReplayState_s);
		addMember(l,ReplayStopBroadcast_s);
		addMember(l,ShowWindow_s);
		addMember(l,Start_s);
		addMember(l,Stop_s);
		addMember(l,TryDiscard_s);
		addMember(l,isSupportBroadcast_s);
		// A wrapper added after this line would fall outside the table built above, so new
		// addMember lines belong before it.
		createTypeMetatable(l,constructor, typeof(ReplayUtilsWrap));
	}
}

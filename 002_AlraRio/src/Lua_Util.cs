/*
 * Exposes the static Util helpers to Lua: three logging calls, the current Unix time in
 * milliseconds, the time-zone offset, and DecodeStr. Wrappers that take input read strings from
 * stack slots 1 and 2. Wrappers that produce a value push it and return 1. Every wrapper turns
 * exceptions into Lua errors, and reg also registers a constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Util : LuaObject {
	public Lua_Util() {}
	/// <summary>
	/// Lets Lua create a Util instance by calling the type; the new object is pushed as the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			Util o = new Util(); pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// LogInfo, LogWarn and LogError share one shape: two strings are read from slots 1 and 2 and
	/// passed on in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LogInfo_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			Util.LogInfo(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LogWarn_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			Util.LogWarn(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LogError_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			Util.LogError(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes no arguments and pushes the value Util returns as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CurrentUnixTimeMS_s(IntPtr l) {
		try {
			var ret=Util.CurrentUnixTimeMS();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTimeZoneOffset_s(IntPtr l) {
		try {
			// Takes no arguments; the offset is pushed as returned, with no conversion here.
			var ret=Util.GetTimeZoneOffset();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads one string from slot 1 and pushes the value DecodeStr returns as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DecodeStr_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=Util.DecodeStr(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"Util");
		addMember(l,LogInfo_s);
		addMember(l,LogWarn_s);
		addMember(l,LogError_s);
		addMember(l,CurrentUnixTimeMS_s);
		addMember(l,GetTimeZoneOffset_s);
		addMember(l,DecodeStr_s);
		// Passing the constructor makes Util() callable from Lua, unlike Json4Lua and NetClient,
		// which get no constructor.
		createTypeMetatable(l,constructor, typeof(Util));
	}
}

/*
 * Exposes the static HttpDownloadWrap API to Lua through SLua. Each wrapper reads its arguments
 * off the Lua stack, calls the matching static member, pushes any result and returns how many
 * values it pushed. An exception thrown in C# is caught in the wrapper and raised as a Lua error
 * carrying the exception text. reg builds the Lua type table named HttpDownloadWrap, adds the
 * methods and static properties, then attaches a constructor that creates a new instance.
 */
using System;
using LuaInterface;
using UnityEngine;
using SLua;
using Debug = UnityEngine.Debug;
public class Lua_HttpDownloadWrap : LuaObject {

	public Lua_HttpDownloadWrap() {
	}

	/// <summary>
	/// The attribute lets the native Lua runtime call this static method back under ahead-of-time
	/// compilation; every wrapper below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try {
			// Runs when Lua calls HttpDownloadWrap(); the return of 1 tells Lua that one value,
			// the new object, is on the stack.
			HttpDownloadWrap o = new HttpDownloadWrap();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e) {
			// The full exception text, message and stack trace, becomes the Lua error message; the
			// 0 below means no result values.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitTask_s(IntPtr l)
	{
		try {
			{
				// No arguments are read from the stack, so anything Lua passes is ignored and only
				// the Boolean result goes back.
				System.Boolean res = HttpDownloadWrap.InitTask();
				pushValue(l, res);
				return 1;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTask_s(IntPtr l)
	{
		try {
			{
				// The count returned stays 1 whatever GetTask gives back, including a null
				// reference.
				AlraRio.HttpDownloadFilesTask res = HttpDownloadWrap.GetTask();
				pushValue(l, res);
				return 1;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsInit_s(IntPtr l)
	{
		try {
			{
				System.Boolean res = HttpDownloadWrap.IsInit();
				pushValue(l, res);
				return 1;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsRunning_s(IntPtr l)
	{
		try {
			{
				System.Boolean res = HttpDownloadWrap.IsRunning();
				pushValue(l, res);
				return 1;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DownloadSpeed_s(IntPtr l)
	{
		try {
			{
				// The Single result reaches Lua as an ordinary number.
				System.Single res = HttpDownloadWrap.DownloadSpeed();
				pushValue(l, res);
				return 1;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddFileInfo_s(IntPtr l)
	{
		try {
			{
				LuaTable arg0;
				// Static calls have no self, so the table passed from Lua is read from stack index
				// 1 and handed over as a LuaTable reference.
				checkType(l, 1, out arg0);
				HttpDownloadWrap.AddFileInfo(arg0);
				// Returns 0 because AddFileInfo gives nothing back to Lua; Run, Cancel, Pause and
				// Continue below follow the same pattern with no arguments at all.
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Run_s(IntPtr l)
	{
		try {
			{
				HttpDownloadWrap.Run();
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Cancel_s(IntPtr l)
	{
		try {
			{
				HttpDownloadWrap.Cancel();
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Pause_s(IntPtr l)
	{
		try {
			{
				HttpDownloadWrap.Pause();
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Continue_s(IntPtr l)
	{
		try {
			{
				HttpDownloadWrap.Continue();
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddFinishedEvent_s(IntPtr l)
	{
		try {
			{
				LuaFunction arg0;
				// The Lua callback at index 1 is wrapped as a LuaFunction and handed over; each of
				// the other Add...Event wrappers reads its callback the same way.
				checkType(l, 1, out arg0);
				HttpDownloadWrap.AddFinishedEvent(arg0);
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddFinishedItemEvent_s(IntPtr l)
	{
		try {
			{
				LuaFunction arg0;
				checkType(l, 1, out arg0);
				HttpDownloadWrap.AddFinishedItemEvent(arg0);
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddProcessEvent_s(IntPtr l)
	{
		try {
			{
				LuaFunction arg0;
				checkType(l, 1, out arg0);
				HttpDownloadWrap.AddProcessEvent(arg0);
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddDownloadErrorEvent_s(IntPtr l)
	{
		try {
			{
				LuaFunction arg0;
				checkType(l, 1, out arg0);
				HttpDownloadWrap.AddDownloadErrorEvent(arg0);
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddCancelEvent_s(IntPtr l)
	{
		try {
			{
				LuaFunction arg0;
				checkType(l, 1, out arg0);
				HttpDownloadWrap.AddCancelEvent(arg0);
				return 0;
			}
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AverageDownloadSpeed(IntPtr l) {
		try {
			// Static property getters push the current value and read nothing from the stack.
			pushValue(l, HttpDownloadWrap.AverageDownloadSpeed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TotalFileSize(IntPtr l) {
		try {
			pushValue(l, HttpDownloadWrap.TotalFileSize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DownloadSize(IntPtr l) {
		try {
			pushValue(l, HttpDownloadWrap.DownloadSize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TotalFileCount(IntPtr l) {
		try {
			pushValue(l, HttpDownloadWrap.TotalFileCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DownloadFileCount(IntPtr l) {
		try {
			pushValue(l, HttpDownloadWrap.DownloadFileCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MaxLoadingSession(IntPtr l) {
		try {
			pushValue(l, HttpDownloadWrap.MaxLoadingSession);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MaxLoadingSession(IntPtr l) {
		try {
			int v;
			// The value to assign is read from index 2, so from Lua this runs as
			// HttpDownloadWrap.MaxLoadingSession = n.
			checkType(l, 2, out v);
			HttpDownloadWrap.MaxLoadingSession = v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ErrorList(IntPtr l) {
		try {
			pushValue(l, HttpDownloadWrap.ErrorList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Methods are added by delegate alone; properties are added by name with a getter, an optional
	/// setter and false marking them as static rather than instance members.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"HttpDownloadWrap");
		addMember(l,InitTask_s);
		addMember(l,GetTask_s);
		addMember(l,IsInit_s);
		addMember(l,IsRunning_s);
		addMember(l,DownloadSpeed_s);
		addMember(l,AddFileInfo_s);
		addMember(l,Run_s);
		addMember(l,Cancel_s);
		addMember(l,Pause_s);
		addMember(l,Continue_s);
		addMember(l,AddFinishedEvent_s);
		addMember(l,AddFinishedItemEvent_s);
		addMember(l,AddProcessEvent_s);
		addMember(l,AddDownloadErrorEvent_s);
		addMember(l,AddCancelEvent_s);
		// A null setter means this binding gives Lua no way to assign the property; of the
		// properties registered here, only MaxLoadingSession gets a setter.
		addMember(l,"AverageDownloadSpeed",get_AverageDownloadSpeed,null,false);
		addMember(l,"TotalFileSize",get_TotalFileSize,null,false);
		addMember(l,"DownloadSize",get_DownloadSize,null,false);
		addMember(l,"TotalFileCount",get_TotalFileCount,null,false);
		addMember(l,"DownloadFileCount",get_DownloadFileCount,null,false);
		addMember(l,"MaxLoadingSession",get_MaxLoadingSession,set_MaxLoadingSession,false);
		addMember(l,"ErrorList",get_ErrorList,null,false);
		// Finishes the type after its members are added, attaching constructor as the function Lua
		// calls to build a new HttpDownloadWrap.
		createTypeMetatable(l,constructor, typeof(HttpDownloadWrap));
	}
}

/*
 * Exposes the static members of SDKUtilsWrap, plus a way to construct it, to Lua scripts through
 * SLua. Each static callback takes the Lua state pointer and reads its arguments from the Lua
 * stack by position with checkType. It forwards them to the SDKUtilsWrap method with the same name
 * minus the _s suffix, pushes any return value with pushValue, and returns how many values it
 * pushed. Every callback wraps this work in a try block and turns any exception into a Lua error
 * through luaL_error. reg must run against a Lua state before scripts can reach any of these
 * functions: it opens the SDKUtilsWrap type table, adds each callback, and finally attaches the
 * metatable that carries the constructor.
 */
using System;
using UnityEngine;


/// <summary>
/// Inherits from SLua.LuaObject for the static helpers used throughout: checkType, pushValue,
/// getTypeTable, addMember and createTypeMetatable. No instance state is kept here, and every
/// member except the empty constructor below is static.
/// </summary>
public class Lua_SDKUtilsWrap : SLua.LuaObject
{
	/// <summary>
	/// Builds nothing and stores nothing; Lua never needs an instance of this class. The
	/// constructor Lua scripts use is the static constructor callback below, and it builds an
	/// SDKUtilsWrap.
	/// </summary>
	public Lua_SDKUtilsWrap()
	{
	}
	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code may call through a
	/// function pointer, which ahead-of-time compiled builds require for every method handed to
	/// Lua. The int result follows the Lua C function contract: it is the number of values left on
	/// the stack as results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		// Every callback keeps this shape, so no managed exception escapes across the native
		// boundary into the Lua runtime. Any failure inside the try block, whether from reading
		// arguments or from the SDKUtilsWrap call, is reported to Lua instead.
		try
		{
			// Creates a new SDKUtilsWrap and pushes it as the single result. A Lua caller
			// therefore gets exactly one value, the new object, on success.
			SDKUtilsWrap o = new SDKUtilsWrap();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			// Raises a Lua error whose message is the full exception text, including type, message
			// and stack trace. This lets a script's error handler see why the C# side failed.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			// Reports zero results to Lua if control comes back from luaL_error. No partial value
			// is left as a result.
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetPlatform_s(IntPtr l)
	{
		try
		{
			// Takes no arguments, so the Lua stack is not read. The string returned by
			// SDKUtilsWrap becomes the single Lua result.
			string o = SDKUtilsWrap.GetPlatform();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int IsUseSdkLogin_s(IntPtr l)
	{
		try
		{
			// The bool is pushed as a Lua boolean, so scripts can test the result directly.
			bool o = SDKUtilsWrap.IsUseSdkLogin();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Login_s(IntPtr l)
	{
		try
		{
			// Returns 0 because the call produces no value. A Lua caller that assigns the result
			// gets nil.
			SDKUtilsWrap.Login();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int SwitchAccount_s(IntPtr l)
	{
		try
		{
			// Same shape as Login_s: no arguments read and no results pushed. The effect lives
			// entirely in SDKUtilsWrap.
			SDKUtilsWrap.SwitchAccount();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Pay_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Stack positions start at 1 with the first Lua argument, because a static member gets
			// no self argument. A call made with colon syntax would shift every argument by one
			// and break the type checks.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			SLua.LuaTable a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			// Arguments keep their Lua order. For example, a script passing a string, the number 3
			// and a table gives a1 the string, a2 the value 3 and a3 the table.
			SDKUtilsWrap.Pay(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int PayNew_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// PayNew_s takes one more leading string than Pay_s. Its number moves to position 3
			// and its table to position 4.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			SLua.LuaTable a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			SDKUtilsWrap.PayNew(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallMap_s(IntPtr l)
	{
		try
		{
			SLua.LuaTable a1;
			// The table is handed over as an SLua.LuaTable reference to the script's table, not as
			// converted C# values. SDKUtilsWrap reads its fields itself.
			SLua.LuaObject.checkType(l, 1, out a1);
			SDKUtilsWrap.CallMap(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int UpdateMap_s(IntPtr l)
	{
		try
		{
			SLua.LuaTable a1;
			// Identical argument handling to CallMap_s: one table at position 1, no results.
			SLua.LuaObject.checkType(l, 1, out a1);
			SDKUtilsWrap.UpdateMap(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Exit_s(IntPtr l)
	{
		try
		{
			// No arguments and no results. Any exception thrown by SDKUtilsWrap.Exit still reaches
			// Lua as an error through the catch below.
			SDKUtilsWrap.Exit();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallJira_s(IntPtr l)
	{
		try
		{
			// A plain forwarding call with an empty argument list.
			SDKUtilsWrap.CallJira();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int ChangeGameUserId_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Both positions are strings, so swapping them in a Lua call passes the type checks
			// unnoticed. The order has to be kept by the caller.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			SDKUtilsWrap.ChangeGameUserId(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallChangeGameUserIdForPartitionedGame_s(IntPtr l)
	{
		try
		{
			// Reads six string arguments in positions 1 to 6. Because all six share one type,
			// checkType cannot catch a misordered call; only the position decides which parameter
			// receives each value.
			System.String a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.String a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			System.String a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			System.String a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			System.String a6;
			SLua.LuaObject.checkType(l, 6, out a6);
			SDKUtilsWrap.CallChangeGameUserIdForPartitionedGame(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallSdkFunction_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Both strings are forwarded unchanged. Choosing what to run and with which data is
			// left to SDKUtilsWrap.CallSdkFunction.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			SDKUtilsWrap.CallSdkFunction(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallQQLogin_s(IntPtr l)
	{
		try
		{
			// This and the next four callbacks take no arguments and push no results. Each simply
			// triggers the matching SDKUtilsWrap method.
			SDKUtilsWrap.CallQQLogin();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallWeixinLogin_s(IntPtr l)
	{
		try
		{
			// A no-argument call with nothing pushed back.
			SDKUtilsWrap.CallWeixinLogin();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallWGQueryWXMyInfo_s(IntPtr l)
	{
		try
		{
			// A no-argument call with nothing pushed back.
			SDKUtilsWrap.CallWGQueryWXMyInfo();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallGuestLogin_s(IntPtr l)
	{
		try
		{
			// A no-argument call with nothing pushed back.
			SDKUtilsWrap.CallGuestLogin();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallGuestReset_s(IntPtr l)
	{
		try
		{
			// A no-argument call with nothing pushed back.
			SDKUtilsWrap.CallGuestReset();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallIsWeixinAppInstalled_s(IntPtr l)
	{
		try
		{
			// One of three query callbacks that return a single Lua boolean.
			bool o = SDKUtilsWrap.CallIsWeixinAppInstalled();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallIsQQAppInstalled_s(IntPtr l)
	{
		try
		{
			// The bool result is pushed as the single Lua return value.
			bool o = SDKUtilsWrap.CallIsQQAppInstalled();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int CallCheckToken_s(IntPtr l)
	{
		try
		{
			// The bool result is pushed as the single Lua return value.
			bool o = SDKUtilsWrap.CallCheckToken();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int ShareWithPhoto_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Takes eight arguments: two strings, four numbers read as System.Single, a Lua
			// function and a table. Each checkType call uses the position matching the parameter's
			// place in the SDKUtilsWrap call.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Single a3;
			// Numbers at positions 3 to 6 are read into floats, so the values reaching
			// SDKUtilsWrap carry float precision rather than the Lua number's full precision.
			SLua.LuaObject.checkType(l, 3, out a3);
			System.Single a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			System.Single a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			System.Single a6;
			SLua.LuaObject.checkType(l, 6, out a6);
			SLua.LuaFunction a7;
			// The Lua function is passed as an SLua.LuaFunction handle. This wrapper never invokes
			// it; whether and when it runs is up to SDKUtilsWrap.
			SLua.LuaObject.checkType(l, 7, out a7);
			SLua.LuaTable a8;
			SLua.LuaObject.checkType(l, 8, out a8);
			SDKUtilsWrap.ShareWithPhoto(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int SaveLocalPhoto_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Only the first Lua argument is read; any extra arguments the script passes are
			// ignored.
			SLua.LuaObject.checkType(l, 1, out a1);
			SDKUtilsWrap.SaveLocalPhoto(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int ShareToFBFriendWithURL_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Single string argument, no results.
			SLua.LuaObject.checkType(l, 1, out a1);
			SDKUtilsWrap.ShareToFBFriendWithURL(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int WGSendToQQWithPhoto_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			// Here the integer comes first, followed by two strings and four floats. The Lua
			// function sits last, at position 8.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.String a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			System.Single a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			System.Single a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			System.Single a6;
			SLua.LuaObject.checkType(l, 6, out a6);
			System.Single a7;
			SLua.LuaObject.checkType(l, 7, out a7);
			SLua.LuaFunction a8;
			// The callback handle is read last, after all seven value arguments.
			SLua.LuaObject.checkType(l, 8, out a8);
			SDKUtilsWrap.WGSendToQQWithPhoto(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int WGSendToWeixinWithPhotoPath_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			// The longest argument list in this class: an integer, five strings, four floats and a
			// Lua function, at positions 1 to 11 in that order.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.String a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			System.String a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			System.String a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			System.String a6;
			SLua.LuaObject.checkType(l, 6, out a6);
			System.Single a7;
			SLua.LuaObject.checkType(l, 7, out a7);
			System.Single a8;
			SLua.LuaObject.checkType(l, 8, out a8);
			System.Single a9;
			SLua.LuaObject.checkType(l, 9, out a9);
			System.Single a10;
			SLua.LuaObject.checkType(l, 10, out a10);
			SLua.LuaFunction a11;
			SLua.LuaObject.checkType(l, 11, out a11);
			// All eleven values are passed in the same order they were read, so a1 to a11 line up
			// with positions 1 to 11.
			SDKUtilsWrap.WGSendToWeixinWithPhotoPath(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int SaveToLocal_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Reads two strings, four floats and a Lua function. Unlike the other photo-related
			// callbacks, it also returns a value.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Single a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			System.Single a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			System.Single a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			System.Single a6;
			SLua.LuaObject.checkType(l, 6, out a6);
			SLua.LuaFunction a7;
			SLua.LuaObject.checkType(l, 7, out a7);
			// The string returned by SaveToLocal is pushed, so this callback yields one result to
			// Lua even though it also receives a function handle.
			System.String o = SDKUtilsWrap.SaveToLocal(a1,a2,a3,a4,a5,a6,a7);
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetURLSchemeData_s(IntPtr l)
	{
		try
		{
			// No arguments; one string result.
			string o = SDKUtilsWrap.GetURLSchemeData();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OpenScheme_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Single string argument forwarded to OpenScheme; no results.
			SLua.LuaObject.checkType(l, 1, out a1);
			SDKUtilsWrap.OpenScheme(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetUdid_s(IntPtr l)
	{
		try
		{
			// This and the following getters up to GetDeviceBootTime_s each read no arguments and
			// push one string.
			string o = SDKUtilsWrap.GetUdid();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetDcSessionId_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetDcSessionId();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetInstallKey_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetInstallKey();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetAppName_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetAppName();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetAppVersion_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetAppVersion();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetDeviceId_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetDeviceId();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetIDFA_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetIDFA();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetMacAddress_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetMacAddress();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int IsRootOrJailBroken_s(IntPtr l)
	{
		try
		{
			// Pushes a Lua boolean.
			bool o = SDKUtilsWrap.IsRootOrJailBroken();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int IsEmulator_s(IntPtr l)
	{
		try
		{
			// Pushes a Lua boolean.
			bool o = SDKUtilsWrap.IsEmulator();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetCountry_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetCountry();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetLanguage_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetLanguage();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetCurTime_s(IntPtr l)
	{
		try
		{
			// The value arrives in Lua as a string, not a number. Scripts must convert it before
			// doing arithmetic.
			string o = SDKUtilsWrap.GetCurTime();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetCurTimeZone_s(IntPtr l)
	{
		try
		{
			// Returned as a string, like GetCurTime_s.
			string o = SDKUtilsWrap.GetCurTimeZone();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetDeviceBootTime_s(IntPtr l)
	{
		try
		{
			// Also a string, so any numeric use needs conversion on the Lua side.
			string o = SDKUtilsWrap.GetDeviceBootTime();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetNetWorkType_s(IntPtr l)
	{
		try
		{
			// The int is pushed as a Lua number. This is one of two callbacks here that return an
			// integer.
			int o = SDKUtilsWrap.GetNetWorkType();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetBattery_s(IntPtr l)
	{
		try
		{
			// Int result pushed as a Lua number.
			int o = SDKUtilsWrap.GetBattery();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetGoogleAid_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetGoogleAid();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetVersionCode_s(IntPtr l)
	{
		try
		{
			// Returned as a string even though the name suggests a code. A script comparing it
			// numerically must convert it first.
			string o = SDKUtilsWrap.GetVersionCode();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int WGSendToQQ_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.String a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			System.String a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			System.String a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			System.Byte[] a6;
			// The byte array at position 6 is read with the generic checkType overload, unlike the
			// other arguments, which use the non-generic overloads.
			SLua.LuaObject.checkType<System.Byte[]>(l, 6, out a6);
			SDKUtilsWrap.WGSendToQQ(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int WGSendToQQGameFriend_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			// Reads an integer followed by seven strings at positions 2 to 8. Because the strings
			// share one type, their order is checked only by position.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.String a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			System.String a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			System.String a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			System.String a6;
			SLua.LuaObject.checkType(l, 6, out a6);
			System.String a7;
			SLua.LuaObject.checkType(l, 7, out a7);
			System.String a8;
			SLua.LuaObject.checkType(l, 8, out a8);
			SDKUtilsWrap.WGSendToQQGameFriend(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int WGSendToWX_s(IntPtr l)
	{
		try
		{
			System.String a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.String a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			System.Byte[] a4;
			// The byte array sits in the middle here, at position 4, between three leading strings
			// and a final string at position 5.
			SLua.LuaObject.checkType<System.Byte[]>(l, 4, out a4);
			System.String a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			SDKUtilsWrap.WGSendToWX(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int WGSendToWXGameFriend_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Reads six strings; the type checks cannot tell them apart, so argument order is the
			// caller's responsibility.
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.String a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			System.String a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			System.String a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			System.String a6;
			SLua.LuaObject.checkType(l, 6, out a6);
			SDKUtilsWrap.WGSendToWXGameFriend(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int WGRefreshWXToken_s(IntPtr l)
	{
		try
		{
			// No arguments, no results.
			SDKUtilsWrap.WGRefreshWXToken();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int WGGetPlatformId_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.WGGetPlatformId();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int GetAppStoreProductId_s(IntPtr l)
	{
		try
		{
			// One string result, no arguments.
			string o = SDKUtilsWrap.GetAppStoreProductId();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearAppStoreProductId_s(IntPtr l)
	{
		try
		{
			// No arguments, no results.
			SDKUtilsWrap.ClearAppStoreProductId();
			return 0;
		}
		catch (Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers everything above with a Lua state, and must be called before scripts use
	/// SDKUtilsWrap. The calls run in a fixed order: open the type table, add members, then build
	/// the metatable.
	/// </summary>
	public static void reg(IntPtr l)
	{
		// Opens the type table named SDKUtilsWrap. The addMember calls that follow write into it,
		// so they must stay between this call and createTypeMetatable.
		SLua.LuaObject.getTypeTable(l, "SDKUtilsWrap");
		// addMember receives only the delegate and no name string, so the Lua-side name comes from
		// the delegate itself. Renaming a callback can therefore change what Lua scripts have to
		// call.
		SLua.LuaObject.addMember(l, GetPlatform_s);
		SLua.LuaObject.addMember(l, IsUseSdkLogin_s);
		SLua.LuaObject.addMember(l, Login_s);
		SLua.LuaObject.addMember(l, SwitchAccount_s);
		SLua.LuaObject.addMember(l, Pay_s);
		SLua.LuaObject.addMember(l, PayNew_s);
		SLua.LuaObject.addMember(l, CallMap_s);
		SLua.LuaObject.addMember(l, UpdateMap_s);
		SLua.LuaObject.addMember(l, Exit_s);
		SLua.LuaObject.addMember(l, CallJira_s);
		SLua.LuaObject.addMember(l, ChangeGameUserId_s);
		SLua.LuaObject.addMember(l, CallChangeGameUserIdForPartitionedGame_s);
		SLua.LuaObject.addMember(l, CallSdkFunction_s);
		SLua.LuaObject.addMember(l, CallQQLogin_s);
		SLua.LuaObject.addMember(l, CallWeixinLogin_s);
		SLua.LuaObject.addMember(l, CallWGQueryWXMyInfo_s);
		SLua.LuaObject.addMember(l, CallGuestLogin_s);
		SLua.LuaObject.addMember(l, CallGuestReset_s);
		SLua.LuaObject.addMember(l, CallIsWeixinAppInstalled_s);
		SLua.LuaObject.addMember(l, CallIsQQAppInstalled_s);
		SLua.LuaObject.addMember(l, CallCheckToken_s);
		SLua.LuaObject.addMember(l, ShareWithPhoto_s);
		SLua.LuaObject.addMember(l, SaveLocalPhoto_s);
		SLua.LuaObject.addMember(l, ShareToFBFriendWithURL_s);
		SLua.LuaObject.addMember(l, WGSendToQQWithPhoto_s);
		SLua.LuaObject.addMember(l, WGSendToWeixinWithPhotoPath_s);
		SLua.LuaObject.addMember(l, SaveToLocal_s);
		SLua.LuaObject.addMember(l, GetURLSchemeData_s);
		SLua.LuaObject.addMember(l, OpenScheme_s);
		SLua.LuaObject.addMember(l, GetUdid_s);
		SLua.LuaObject.addMember(l, GetDcSessionId_s);
		SLua.LuaObject.addMember(l, GetInstallKey_s);
		SLua.LuaObject.addMember(l, GetAppName_s);
		SLua.LuaObject.addMember(l, GetAppVersion_s);
		SLua.LuaObject.addMember(l, GetDeviceId_s);
		SLua.LuaObject.addMember(l, GetIDFA_s);
		SLua.LuaObject.addMember(l, GetMacAddress_s);
		SLua.LuaObject.addMember(l, IsRootOrJailBroken_s);
		SLua.LuaObject.addMember(l, IsEmulator_s);
		SLua.LuaObject.addMember(l, GetCountry_s);
		SLua.LuaObject.addMember(l, GetLanguage_s);
		SLua.LuaObject.addMember(l, GetCurTime_s);
		SLua.LuaObject.addMember(l, GetCurTimeZone_s);
		SLua.LuaObject.addMember(l, GetDeviceBootTime_s);
		SLua.LuaObject.addMember(l, GetNetWorkType_s);
		SLua.LuaObject.addMember(l, GetBattery_s);
		SLua.LuaObject.addMember(l, GetGoogleAid_s);
		SLua.LuaObject.addMember(l, GetVersionCode_s);
		SLua.LuaObject.addMember(l, WGSendToQQ_s);
		SLua.LuaObject.addMember(l, WGSendToQQGameFriend_s);
		SLua.LuaObject.addMember(l, WGSendToWX_s);
		SLua.LuaObject.addMember(l, WGSendToWXGameFriend_s);
		SLua.LuaObject.addMember(l, WGRefreshWXToken_s);
		SLua.LuaObject.addMember(l, WGGetPlatformId_s);
		SLua.LuaObject.addMember(l, GetAppStoreProductId_s);
		SLua.LuaObject.addMember(l, ClearAppStoreProductId_s);
		// Runs last, after all members are added, and binds the table to typeof(SDKUtilsWrap). The
		// constructor callback is attached here rather than through addMember.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(SDKUtilsWrap));
	}
}

/*
 * Exposes AppMain's methods and three read-only properties to Lua scripts through SLua. Each
 * wrapper takes the Lua state pointer and, for instance members, pulls the AppMain object from
 * stack slot 1. It reads any argument from slot 2, calls the matching AppMain member, pushes a
 * result when there is one, and returns how many values it pushed. Any exception becomes a Lua
 * error carrying the exception text. reg must run against a state to build the AppMain type table
 * from these wrappers before Lua code can reach them.
 */
using System;
    using System.Collections.Generic;
    using LuaInterface;
    using SLua;
public class Lua_AppMain : LuaObject {
	public Lua_AppMain() {
	}
	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback on ahead-of-time
	/// compiled platforms, where a delegate to an unmarked method cannot be marshalled; every
	/// wrapper here carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Shutdown(IntPtr l) {
		try {
			// With a colon call such as app:Shutdown(), the receiver sits at stack index 1, so
			// checkSelf reads it from there; a call made with a dot and no receiver fails here and
			// lands in the catch.
			AppMain self = (AppMain)checkSelf(l);
			self.Shutdown();
			// Returning 0 tells Lua this call leaves no results on the stack.
			return 0;
		}
		catch(Exception e) {
			// The exception is reported as a Lua error with the full exception text, so script
			// code sees the C# failure instead of the host process seeing an unhandled exception.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetEscapeKeyCallback(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			LuaFunction a1;
			// Arguments start at index 2 because index 1 is the receiver; a value that is not a
			// Lua function makes checkType throw, which the catch turns into a Lua error.
			checkType(l, 2, out a1);
			self.SetEscapeKeyCallback(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetPauseCallback(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			LuaFunction a1;
			checkType(l, 2, out a1);
			self.SetPauseCallback(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetQuitCallback(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			LuaFunction a1;
			checkType(l, 2, out a1);
			self.SetQuitCallback(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetSdkLuaBridge(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			LuaTable a1;
			// The whole Lua table is handed across rather than copied field by field, so AppMain
			// receives the same table the script passed.
			checkType(l, 2, out a1);
			self.SetSdkLuaBridge(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetPlatformBridge(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			LuaTable a1;
			checkType(l, 2, out a1);
			self.SetPlatformBridge(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetSDKVersion(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.Int32 v;
			v=self.GetSDKVersion();
			// Returning 1 matches the single value just pushed; the count and the number of pushes
			// must agree or Lua reads the wrong stack slots.
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetAppConfigValue(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			System.String ret = self.GetAppConfigValue(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReloadGame(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			self.ReloadGame();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int HasDevMeta(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.Boolean ret = self.HasDevMeta();
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsReviewServer(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.Boolean ret = self.IsReviewServer();
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetReviewStatus(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.Boolean a1;
			checkType(l, 2, out a1);
			self.SetReviewStatus(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetAppConfigBool(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			System.Boolean ret = self.GetAppConfigBool(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsLowerVersion(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			System.Boolean ret = self.IsLowerVersion(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ForceUpdate(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			self.ForceUpdate();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddLeakedAssetLoadItem(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.Collections.Generic.List<AssetLoadItem> a1;
			// The argument must already be a C# list object held by Lua, since checkType converts
			// it to List<AssetLoadItem> and throws otherwise.
			checkType(l, 2, out a1);
			self.AddLeakedAssetLoadItem(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Sleep(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.Int32 a1;
			checkType(l, 2, out a1);
			self.Sleep(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GamePlatform(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.String ret = self.GamePlatform();
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetTouchEffectorEnable(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			System.Boolean a1;
			checkType(l, 2, out a1);
			self.SetTouchEffectorEnable(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPortalConfigValue_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l, 1, out a1);
			System.String ret = AppMain.GetPortalConfigValue(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BattleRealTime(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			pushValue(l, self.BattleRealTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Instance(IntPtr l) {
		try {
			// The cast to object selects the general object overload of pushValue, so Lua receives
			// the AppMain instance as userdata.
			pushValue(l, (object)AppMain.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_enableDebug(IntPtr l) {
		try {
			AppMain self = (AppMain)checkSelf(l);
			pushValue(l, self.enableDebug);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l) {
			// getTypeTable opens the table that the following addMember calls fill, so it has to
			// come before them.
			getTypeTable(l,"AppMain");
		addMember(l, Shutdown);
		addMember(l, SetEscapeKeyCallback);
		addMember(l, SetPauseCallback);
		addMember(l, SetQuitCallback);
		addMember(l, SetSdkLuaBridge);
		addMember(l, SetPlatformBridge);
		addMember(l, GetSDKVersion);
		addMember(l, GetAppConfigValue);
		addMember(l, ReloadGame);
		addMember(l, HasDevMeta);
		addMember(l, IsReviewServer);
		addMember(l, SetReviewStatus);
		addMember(l, GetAppConfigBool);
		addMember(l, IsLowerVersion);
		addMember(l, ForceUpdate);
		addMember(l, AddLeakedAssetLoadItem);
		addMember(l, Sleep);
		addMember(l, GamePlatform);
		addMember(l, SetTouchEffectorEnable);
		addMember(l, GetPortalConfigValue_s);
		// Passing null as the setter makes the property read-only from Lua, and true marks it as
		// an instance property read through an AppMain object.
		addMember(l, "BattleRealTime", get_BattleRealTime, null, true);
		// false marks Instance as static, read from the type itself, which matches get_Instance
		// taking no receiver.
		addMember(l, "Instance", get_Instance, null, false);
		addMember(l, "enableDebug", get_enableDebug, null, true);
		// This closes the table opened by getTypeTable and builds the metatable for AppMain; the
		// null constructor argument means Lua scripts cannot create new AppMain objects and must
		// use Instance instead.
		createTypeMetatable(l,null, typeof(AppMain));
	}
}

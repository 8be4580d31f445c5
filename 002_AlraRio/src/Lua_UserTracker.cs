/*
 * Exposes the static UserTracker event calls and its IsFirstOpen property to Lua. Each wrapper
 * reads its arguments from the Lua stack by position, starting at slot 1, converts them with
 * checkType, and calls the matching UserTracker method. Where UserTracker has overloads, the
 * wrapper picks one by the number of arguments the script passed; any other count raises a Lua
 * error. Most wrappers push nothing and return 0. reg then gathers every wrapper, the property
 * accessors and a constructor into the type table named UserTracker.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UserTracker : LuaObject {
	public Lua_UserTracker() {}
	/// <summary>
	/// Backs calling UserTracker as a constructor from Lua: it creates a new instance and pushes it
	/// as the single result. It is handed to createTypeMetatable in reg.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			UserTracker o = new UserTracker(); pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads one string from slot 1. Any exception thrown while reading the argument or inside the
	/// call ends in the catch block, which raises it as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetGameUserId_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			UserTracker.SetGameUserId(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetAppsFlyerUserId_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			UserTracker.SetAppsFlyerUserId(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int NewUser_s(IntPtr l) {
		try {
			// lua_gettop gives the number of arguments on the stack, and that count alone picks
			// the overload.
			int argc = LuaDLL.lua_gettop(l);
			// Example: UserTracker.NewUser() gives argc 0 and calls the parameterless overload,
			// while NewUser({...}) gives argc 1 and reads the table from slot 1.
			if(argc==0){
				UserTracker.NewUser();
				return 0;
			}
			else if(argc==1){
				LuaTable a1;
				checkType(l,1,out a1);
				UserTracker.NewUser(a1);
				return 0;
			}
			// Reached when the count matches no branch, for example NewUser(a, b) with two
			// arguments.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DailyActiveUser_s(IntPtr l) {
		try {
			// Example: DailyActiveUser(3) gives argc 1 and calls DailyActiveUser(3);
			// DailyActiveUser(3, {...}) gives argc 2 and also passes the table from slot 2.
			// Calling it with no arguments falls through to the error below.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				int a1;
				checkType(l,1,out a1);
				UserTracker.DailyActiveUser(a1);
				return 0;
			}
			else if(argc==2){
				int a1;
				checkType(l,1,out a1);
				LuaTable a2;
				checkType(l,2,out a2);
				UserTracker.DailyActiveUser(a1,a2);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TutorialComplete_s(IntPtr l) {
		try {
			UserTracker.TutorialComplete();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Has a single form that needs a table in slot 1, so no argument count is checked.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LevelUp_s(IntPtr l) {
		try {
			LuaTable a1;
			checkType(l,1,out a1);
			UserTracker.LevelUp(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UserPerformance_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			UserTracker.UserPerformance(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CreateRole_s(IntPtr l) {
		try {
			// Takes 3 arguments (bool, string, int) or 4, where the extra one is a table. The
			// first three are read the same way in both branches.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==3){
				bool a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				UserTracker.CreateRole(a1,a2,a3);
				return 0;
			}
			else if(argc==4){
				bool a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				LuaTable a4;
				checkType(l,4,out a4);
				UserTracker.CreateRole(a1,a2,a3,a4);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UserDataStatus_s(IntPtr l) {
		try {
			// Takes one table, or two tables where the second is passed as an extra argument.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				LuaTable a1;
				checkType(l,1,out a1);
				UserTracker.UserDataStatus(a1);
				return 0;
			}
			else if(argc==2){
				LuaTable a1;
				checkType(l,1,out a1);
				LuaTable a2;
				checkType(l,2,out a2);
				UserTracker.UserDataStatus(a1,a2);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The four arguments must come in this order: int, string, string, int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GameUpdate_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			int a4;
			checkType(l,4,out a4);
			UserTracker.GameUpdate(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TutorialStep_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			UserTracker.TutorialStep(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Picks its overload the same way as UserDataStatus: one table, or two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CoinConsume_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				LuaTable a1;
				checkType(l,1,out a1);
				UserTracker.CoinConsume(a1);
				return 0;
			}
			else if(argc==2){
				LuaTable a1;
				checkType(l,1,out a1);
				LuaTable a2;
				checkType(l,2,out a2);
				UserTracker.CoinConsume(a1,a2);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CoinGain_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				LuaTable a1;
				checkType(l,1,out a1);
				UserTracker.CoinGain(a1);
				return 0;
			}
			else if(argc==2){
				LuaTable a1;
				checkType(l,1,out a1);
				LuaTable a2;
				checkType(l,2,out a2);
				UserTracker.CoinGain(a1,a2);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Requires a bool in slot 1 and optionally a table in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Logout_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				bool a1;
				checkType(l,1,out a1);
				UserTracker.Logout(a1);
				return 0;
			}
			else if(argc==2){
				bool a1;
				checkType(l,1,out a1);
				LuaTable a2;
				checkType(l,2,out a2);
				UserTracker.Logout(a1,a2);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Has a single form: two strings followed by a table, with no count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UserBehaviorTrack_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			LuaTable a3;
			checkType(l,3,out a3);
			UserTracker.UserBehaviorTrack(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ItemGain and ItemUse both take one table, or two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ItemGain_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				LuaTable a1;
				checkType(l,1,out a1);
				UserTracker.ItemGain(a1);
				return 0;
			}
			else if(argc==2){
				LuaTable a1;
				checkType(l,1,out a1);
				LuaTable a2;
				checkType(l,2,out a2);
				UserTracker.ItemGain(a1,a2);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ItemUse_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				LuaTable a1;
				checkType(l,1,out a1);
				UserTracker.ItemUse(a1);
				return 0;
			}
			else if(argc==2){
				LuaTable a1;
				checkType(l,1,out a1);
				LuaTable a2;
				checkType(l,2,out a2);
				UserTracker.ItemUse(a1,a2);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UserOnline_s(IntPtr l) {
		try {
			// Reads the argument as a long rather than an int.
			long a1;
			checkType(l,1,out a1);
			UserTracker.UserOnline(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an event string and a table, in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AppsFlyerEvent_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			LuaTable a2;
			checkType(l,2,out a2);
			UserTracker.AppsFlyerEvent(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsFirstOpen(IntPtr l) {
		try {
			pushValue(l,UserTracker.IsFirstOpen);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsFirstOpen(IntPtr l) {
		try {
			bool v;
			checkType(l,2,out v);
			UserTracker.IsFirstOpen=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers each wrapper in the UserTracker type table. The table must be opened with
	/// getTypeTable before any member is added and closed with createTypeMetatable afterwards.
	/// </summary>
	public static void reg(IntPtr l) {
		getTypeTable(l,"UserTracker");
		addMember(l,SetGameUserId_s);
		addMember(l,SetAppsFlyerUserId_s);
		addMember(l,NewUser_s);
		addMember(l,DailyActiveUser_s);
		addMember(l,TutorialComplete_s);
		addMember(l,LevelUp_s);
		addMember(l,UserPerformance_s);
		addMember(l,CreateRole_s);
		addMember(l,UserDataStatus_s);
		addMember(l,GameUpdate_s);
		addMember(l,TutorialStep_s);
		addMember(l,CoinConsume_s);
		addMember(l,CoinGain_s);
		addMember(l,Logout_s);
		addMember(l,UserBehaviorTrack_s);
		addMember(l,ItemGain_s);
		addMember(l,ItemUse_s);
		addMember(l,UserOnline_s);
		addMember(l,AppsFlyerEvent_s);
		// Pairs the getter and setter under the name IsFirstOpen. The final false marks it as a
		// static property rather than a per-instance one.
		addMember(l,"IsFirstOpen",get_IsFirstOpen,set_IsFirstOpen,false);
		// Passing the constructor is what makes UserTracker() callable from Lua.
		createTypeMetatable(l,constructor, typeof(UserTracker));
	}
}

/*
 * Exposes AssetReference to Lua scripts through SLua. Each static function is a Lua-callable
 * wrapper: it takes the C# instance from stack slot 1, reads further arguments by position, calls
 * the matching member and pushes any result back. The int it returns is the number of values left
 * for Lua. reg fills the Lua type table with every wrapper, then the read-only properties and the
 * one writable property, www, and last attaches the metatable. The wrappers share no state; the
 * Lua stack is their only input and output, and any C# exception is turned into a Lua error.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_AssetReference : LuaObject {
	/// <summary>
	/// Empty; all registration is done by the static reg, which needs no instance of this class.
	/// </summary>
	public Lua_AssetReference():base() {
	}
	/// <summary>
	/// The attribute marks the method as a native callback that can be handed to Lua under
	/// ahead-of-time compilation; the return of 0 below means no values are left for Lua, as
	/// ManualGrab returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int ManualGrab(IntPtr l) {
		try {
			// Slot 1 holds the receiver of a colon call such as ref:ManualGrab(); if it holds a
			// different type, the cast throws and the catch below reports it to Lua.
			AssetReference self=(AssetReference)checkSelf(l);
			self.ManualGrab();
			return 0;
		}
		catch(Exception e) {
			// The Lua error message is e.ToString(), so it carries the exception type, message and
			// C# stack trace rather than just the message.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int UnGrab(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			// The bool is pushed as a Lua boolean, and returning 1 tells Lua that exactly one
			// result is on the stack.
			System.Boolean b= self.UnGrab();
			pushValue(l,b);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int LoadTextFromAssetBundle(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			System.String a1;
			// Arguments after the receiver start at slot 2, so in
			// ref:LoadTextFromAssetBundle("name"), "name" is read from slot 2.
			checkType(l,2,out a1);
			System.String ret=self.LoadTextFromAssetBundle(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int LoadFromAssetBundle(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			AssetResourceType a2;
			// Slot 3 must hold an AssetResourceType value, such as the integer exposed under that
			// name by the AssetResourceType enum table.
			checkEnum(l,3,out a2);
			UnityEngine.Object ret=self.LoadFromAssetBundle(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int SetIsDependedTarget(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			self.SetIsDependedTarget();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int UnloadRawData(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			self.UnloadRawData();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetAudioClipLength(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The float length is pushed as a Lua number.
			System.Single ret=self.GetAudioClipLength(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetAllName(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			// The whole string array is pushed as one value, which is why the count returned is 1
			// and not the array length.
			System.String[] ret=self.GetAllName();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int InstantiatePrefab(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.GameObject ret=self.InstantiatePrefab(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int DecAsyncPrecachingCount(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			self.DecAsyncPrecachingCount();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int PrecacheAllGameObject(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			System.Int32 a1;
			// The two integers are taken from slots 2 and 3 in that order, so Lua must pass them
			// in the same order as the C# parameters.
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.PrecacheAllGameObject(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int PrecacheMainGameObject(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.PrecacheMainGameObject(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int PrecacheGameObject(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			System.String a1;
			// The name comes first at slot 2, followed by the two integers at slots 3 and 4.
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			self.PrecacheGameObject(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetPoolGameObject(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.GameObject ret=self.GetPoolGameObject(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int RecyclePoolGameObject(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.GameObject a2;
			// Slot 3 must hold a GameObject; the name at slot 2 and the object are passed on
			// together.
			checkType(l,3,out a2);
			self.RecyclePoolGameObject(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int LoadJsonAsLuaObject(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			// The raw Lua state is passed through: LoadJsonAsLuaObject reads its own arguments and
			// pushes its own results, and its return value is forwarded as the result count, so it
			// must equal the number of values it pushed.
			return self.LoadJsonAsLuaObject(l);
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int LoadAndRunFunctionR1(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			// The same pass-through as LoadJsonAsLuaObject: the count returned by
			// LoadAndRunFunctionR1 is handed straight back to Lua.
			return self.LoadAndRunFunctionR1(l);
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int PrintLoadedObjects(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			self.PrintLoadedObjects();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int SetLoadCallback_s(IntPtr l) {
		try {
			// Static wrapper, so there is no receiver and the first argument is read from slot 1
			// instead of slot 2.
			LuaFunction a1;
			// Both Lua functions are handed to the static SetLoadCallback, together with the other
			// function read from slot 2.
			checkType(l,1,out a1);
			LuaFunction a2;
			checkType(l,2,out a2);
			AssetReference.SetLoadCallback(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFileExtName_s(IntPtr l) {
		try {
			AssetResourceType a1;
			// The enum is read from slot 1 because this static wrapper has no receiver.
			checkEnum(l,1,out a1);
			System.String ret=AssetReference.GetFileExtName(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetResType_s(IntPtr l) {
		try {
			AssetResourceType a1;
			checkEnum(l,1,out a1);
			// A System.Type object is pushed to Lua as its result.
			System.Type ret=AssetReference.GetResType(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isReady(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			// Property getters push the current value and report one result; nothing is cached on
			// the Lua side.
			pushValue(l,self.isReady);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isNotUsed(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			pushValue(l,self.isNotUsed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isUnloaded(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			pushValue(l,self.isUnloaded);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_assetPath(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			pushValue(l,self.assetPath);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_www(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			pushValue(l,self.www);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_www(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			UnityEngine.WWW v;
			// For a property write, the new value sits at slot 2, after the instance at slot 1.
			checkType(l,2,out v);
			self.www=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mainResourceType(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			// The enum crosses to Lua as its integer value, matching the numbers in the
			// AssetResourceType enum table.
			pushEnum(l,(int)self.mainResourceType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_luaArchive(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			pushValue(l,self.luaArchive);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_metaTable(IntPtr l) {
		try {
			AssetReference self=(AssetReference)checkSelf(l);
			pushValue(l,self.metaTable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Builds the AssetReference type table on the Lua stack; the final createTypeMetatable call
	/// completes it, so that call must come after every addMember.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"AssetReference");
		// Wrappers added without a name are registered under their method names.
		addMember(l,ManualGrab);
		addMember(l,UnGrab);
		addMember(l,LoadTextFromAssetBundle);
		addMember(l,LoadFromAssetBundle);
		addMember(l,SetIsDependedTarget);
		addMember(l,UnloadRawData);
		addMember(l,GetAudioClipLength);
		addMember(l,GetAllName);
		addMember(l,InstantiatePrefab);
		addMember(l,DecAsyncPrecachingCount);
		addMember(l,PrecacheAllGameObject);
		addMember(l,PrecacheMainGameObject);
		addMember(l,PrecacheGameObject);
		addMember(l,GetPoolGameObject);
		addMember(l,RecyclePoolGameObject);
		addMember(l,LoadJsonAsLuaObject);
		addMember(l,LoadAndRunFunctionR1);
		addMember(l,PrintLoadedObjects);
		// The _s wrappers are the static members; they read their arguments from slot 1.
		addMember(l,SetLoadCallback_s);
		addMember(l,GetFileExtName_s);
		addMember(l,GetResType_s);
		// Property entries give the Lua name, the getter, the setter and an instance flag; a null
		// setter leaves the property read-only from Lua.
		addMember(l,"isReady",get_isReady,null,true);
		addMember(l,"isNotUsed",get_isNotUsed,null,true);
		addMember(l,"isUnloaded",get_isUnloaded,null,true);
		addMember(l,"assetPath",get_assetPath,null,true);
		// www is the only property with a setter, so it is the only one Lua can assign to.
		addMember(l,"www",get_www,set_www,true);
		addMember(l,"mainResourceType",get_mainResourceType,null,true);
		addMember(l,"luaArchive",get_luaArchive,null,true);
		addMember(l,"metaTable",get_metaTable,null,true);
		// null is passed where a constructor function would go, and the metatable is tied to
		// typeof(AssetReference).
		createTypeMetatable(l,null, typeof(AssetReference));
	}
}

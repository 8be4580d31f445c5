/*
 * Binds L2DHitArea instances to Lua so scripts can hit-test points and read or replace the
 * HitAreas name map. Each wrapper takes self from stack index 1 and its arguments from index 2
 * upward. The type is registered without a constructor, so Lua can only work with instances that
 * reach it from C#.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using SLua;
using Debug = UnityEngine.Debug;
public class Lua_L2DHitArea : LuaObject {

	public Lua_L2DHitArea() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsHit(IntPtr l) {
		try {
			L2DHitArea self=(L2DHitArea)checkSelf(l);
			Vector2 a1;
			checkType(l,2,out a1);
			// The enum result is pushed as its integer value, which Lua can compare against the
			// L2DHitArea.HitAreaType table registered separately.
			L2DHitArea.HitAreaType ret=self.IsHit(a1);
			pushEnum(l,(int)ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int hitTestSimple(IntPtr l) {
		try {
			L2DHitArea self=(L2DHitArea)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			Vector2 a2;
			checkType(l,3,out a2);
			System.Boolean ret=self.hitTestSimple(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getSimpleRect(IntPtr l) {
		try {
			L2DHitArea self=(L2DHitArea)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Single a2;
			System.Single a3;
			System.Single a4;
			System.Single a5;
			// The four out values come back to Lua as extra results after the Boolean, as in local
			// ok, a, b, c, d = area:getSimpleRect(name), which is why the count returned is 5.
			System.Boolean ret=self.getSimpleRect(a1,out a2,out a3,out a4,out a5);
			pushValue(l,ret);
			pushValue(l,a2);
			pushValue(l,a3);
			pushValue(l,a4);
			pushValue(l,a5);
			return 5;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HitAreas(IntPtr l) {
		try {
			L2DHitArea self=(L2DHitArea)checkSelf(l);
			pushValue(l,self.HitAreas);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HitAreas(IntPtr l) {
		try {
			L2DHitArea self=(L2DHitArea)checkSelf(l);
			System.Collections.Generic.Dictionary<System.String,System.String> v;
			checkType(l,2,out v);
			self.HitAreas=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"L2DHitArea");
		addMember(l,IsHit);
		addMember(l,hitTestSimple);
		addMember(l,getSimpleRect);
		// true marks HitAreas as an instance property; the setter replaces the dictionary with one
		// built from the Lua table at index 2.
		addMember(l,"HitAreas",get_HitAreas,set_HitAreas,true);
		createTypeMetatable(l,null, typeof(L2DHitArea));
	}
}

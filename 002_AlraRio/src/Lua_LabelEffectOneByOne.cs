/*
 * Exposes LabelEffectOneByOne instance methods to Lua; each wrapper takes self from index 1, reads
 * any arguments from the following indices in order and forwards the call. Only IsCaptioning
 * returns a value to Lua, and the rest report zero results. No constructor is registered, so Lua
 * works only with instances that already exist.
 */
using System;
using LuaInterface;
using UnityEngine;
using SLua;
using Debug = UnityEngine.Debug;
public class Lua_LabelEffectOneByOne : LuaObject {

	public Lua_LabelEffectOneByOne() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearText(IntPtr l) {
		try {
			LabelEffectOneByOne self=(LabelEffectOneByOne)checkSelf(l);
			self.ClearText();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Initialize(IntPtr l) {
		try {
			LabelEffectOneByOne self=(LabelEffectOneByOne)checkSelf(l);
			System.String a1;
			// Arguments occupy indices 2 to 6, the text, three Lua callbacks, then a number, so
			// Lua must pass them in exactly this order after self.
			checkType(l,2,out a1);
			LuaFunction a2;
			checkType(l,3,out a2);
			LuaFunction a3;
			checkType(l,4,out a3);
			LuaFunction a4;
			checkType(l,5,out a4);
			System.Single a5;
			checkType(l,6,out a5);
			self.Initialize(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitializeNoUpdate(IntPtr l) {
		try {
			LabelEffectOneByOne self=(LabelEffectOneByOne)checkSelf(l);
			System.String a1;
			// Same layout as Initialize but with two callbacks, so the number moves up to index 5.
			checkType(l,2,out a1);
			LuaFunction a2;
			checkType(l,3,out a2);
			LuaFunction a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			self.InitializeNoUpdate(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowAll(IntPtr l) {
		try {
			LabelEffectOneByOne self=(LabelEffectOneByOne)checkSelf(l);
			self.ShowAll();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsCaptioning(IntPtr l) {
		try {
			LabelEffectOneByOne self=(LabelEffectOneByOne)checkSelf(l);
			// The Boolean is pushed as the single result Lua receives.
			System.Boolean ret=self.IsCaptioning();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"LabelEffectOneByOne");
		addMember(l,ClearText);
		addMember(l,Initialize);
		addMember(l,InitializeNoUpdate);
		addMember(l,ShowAll);
		addMember(l,IsCaptioning);
		createTypeMetatable(l,null, typeof(LabelEffectOneByOne));
	}
}

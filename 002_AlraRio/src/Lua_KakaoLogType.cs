/*
 * Publishes the log-type enum to Lua as a table mapping each of its five member names to its
 * integer value, then pops that table off the stack.
 */
using System;
using LuaInterface;
using UnityEngine;
using SLua;
using Debug = UnityEngine.Debug;
public class Lua_KakaoLogType : LuaObject {

	static public void reg(IntPtr l) {
		getEnumTable(l,"KakaoLogType");
		addMember(l,(int)KakaoLogType.Action,"Action");
		addMember(l,(int)KakaoLogType.Network,"Network");
		addMember(l,(int)KakaoLogType.Round,"Round");
		addMember(l,(int)KakaoLogType.Resource,"Resource");
		addMember(l,(int)KakaoLogType.Item,"Item");
		LuaDLL.lua_pop(l, 1);
	}
}

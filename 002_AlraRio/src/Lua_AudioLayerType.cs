/*
 * Publishes the BGM, SE and Voice members of AudioLayerType to Lua by name, then pops the table
 * off the stack.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_AudioLayerType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"AudioLayerType");
		addMember(l,(int)AudioLayerType.BGM,"BGM");
		addMember(l,(int)AudioLayerType.SE,"SE");
		addMember(l,(int)AudioLayerType.Voice,"Voice");
		LuaDLL.lua_pop(l, 1);
	}
}

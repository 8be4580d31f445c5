/*
 * Publishes L2DHitArea.HitAreaType to Lua as a table of its nine names and their integer values,
 * matching what IsHit pushes, then pops the table off the stack once filled.
 */
using System;
using LuaInterface;
using UnityEngine;
using SLua;
using Debug = UnityEngine.Debug;
public class Lua_L2DHitArea_HitAreaType : LuaObject {

	static public void reg(IntPtr l) {
		getEnumTable(l,"L2DHitArea.HitAreaType");
		addMember(l,(int)L2DHitArea.HitAreaType.None,"None");
		addMember(l,(int)L2DHitArea.HitAreaType.Hair,"Hair");
		addMember(l,(int)L2DHitArea.HitAreaType.Face,"Face");
		addMember(l,(int)L2DHitArea.HitAreaType.RightUpperArm,"RightUpperArm");
		addMember(l,(int)L2DHitArea.HitAreaType.RightForeArm,"RightForeArm");
		addMember(l,(int)L2DHitArea.HitAreaType.LeftUpperArm,"LeftUpperArm");
		addMember(l,(int)L2DHitArea.HitAreaType.LeftForeArm,"LeftForeArm");
		addMember(l,(int)L2DHitArea.HitAreaType.Chest,"Chest");
		addMember(l,(int)L2DHitArea.HitAreaType.Stomach,"Stomach");
		LuaDLL.lua_pop(l, 1);
	}
}

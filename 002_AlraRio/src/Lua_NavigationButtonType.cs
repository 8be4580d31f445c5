/// <summary>
/// Registers the six NavigationButtonType names as integer fields of a Lua enum table. Each value
/// is cast to int, so scripts compare plain numbers. The table is popped when done.
/// </summary>
public class Lua_NavigationButtonType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"NavigationButtonType");
		SLua.LuaObject.addMember(l,(int)NavigationButtonType.Normal,"Normal");
		SLua.LuaObject.addMember(l,(int)NavigationButtonType.Selected,"Selected");
		SLua.LuaObject.addMember(l,(int)NavigationButtonType.Disabled,"Disabled");
		SLua.LuaObject.addMember(l,(int)NavigationButtonType.Locked,"Locked");
		SLua.LuaObject.addMember(l,(int)NavigationButtonType.New,"New");
		SLua.LuaObject.addMember(l,(int)NavigationButtonType.Hidden,"Hidden");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

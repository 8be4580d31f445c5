/// <summary>
/// Registers SchoolObstacleType in Lua with no members, then pops the table.
/// </summary>
public class Lua_SchoolObstacleType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"SchoolObstacleType");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

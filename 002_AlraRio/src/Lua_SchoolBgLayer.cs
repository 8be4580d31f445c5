/// <summary>
/// Gets the SchoolBgLayer enum table, adds no members and pops it.
/// </summary>
public class Lua_SchoolBgLayer : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"SchoolBgLayer");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

/// <summary>
/// Gets the SchoolNpcType enum table, adds no entries, then pops it.
/// </summary>
public class Lua_SchoolNpcType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"SchoolNpcType");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

/// <summary>
/// Registers the ScaleManager.ScaleTarget enum in Lua, mapping GameObject and Widget to their
/// integer values, then pops the table.
/// </summary>
public class Lua_ScaleManager_ScaleTarget : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"ScaleManager.ScaleTarget");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScaleTarget.GameObject,"GameObject");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScaleTarget.Widget,"Widget");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

/// <summary>
/// Registers SceneLayerID in Lua as a table of its five members' integer values, then pops that
/// table to leave the stack as found.
/// </summary>
public class Lua_SceneLayerID : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"SceneLayerID");
		SLua.LuaObject.addMember(l,(int)SceneLayerID.Default,"Default");
		SLua.LuaObject.addMember(l,(int)SceneLayerID.UI,"UI");
		SLua.LuaObject.addMember(l,(int)SceneLayerID.Scene,"Scene");
		SLua.LuaObject.addMember(l,(int)SceneLayerID.Preview,"Preview");
		SLua.LuaObject.addMember(l,(int)SceneLayerID.SSTexture,"SSTexture");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

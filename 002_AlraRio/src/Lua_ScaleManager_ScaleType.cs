/// <summary>
/// Registers ScaleManager.ScaleType in Lua as name-to-integer entries for its five members, then
/// pops the table pushed by getEnumTable so the stack ends balanced.
/// </summary>
public class Lua_ScaleManager_ScaleType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"ScaleManager.ScaleType");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScaleType.None,"None");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScaleType.Width,"Width");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScaleType.Height,"Height");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScaleType.FillFree,"FillFree");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScaleType.FillKeepingRatio,"FillKeepingRatio");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

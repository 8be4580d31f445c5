/// <summary>
/// Registers ScaleManager.ScopeType in Lua with its four members as integer entries, then pops the
/// table to keep the stack balanced.
/// </summary>
public class Lua_ScaleManager_ScopeType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"ScaleManager.ScopeType");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScopeType.All,"All");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScopeType.OnlyWide,"OnlyWide");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScopeType.OnlyNarrow,"OnlyNarrow");
		SLua.LuaObject.addMember(l,(int)ScaleManager.ScopeType.OnlyiPhoneX,"OnlyiPhoneX");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

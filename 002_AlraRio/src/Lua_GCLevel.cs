/// <summary>
/// Publishes the GCLevel enum to Lua as the named integers None, Trivial, Medium and Heavy, then
/// pops the enum table.
/// </summary>
public class Lua_GCLevel : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"GCLevel");
		SLua.LuaObject.addMember(l,(int)GCLevel.None,"None");
		SLua.LuaObject.addMember(l,(int)GCLevel.Trivial,"Trivial");
		SLua.LuaObject.addMember(l,(int)GCLevel.Medium,"Medium");
		SLua.LuaObject.addMember(l,(int)GCLevel.Heavy,"Heavy");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

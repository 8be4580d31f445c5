/// <summary>
/// Publishes the three UILabel.Crispness values to Lua as named integer fields of an enum table,
/// then pops that table off the stack.
/// </summary>
public class Lua_UILabel_Crispness : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UILabel.Crispness");
		SLua.LuaObject.addMember(l,(int)UILabel.Crispness.Never,"Never");
		SLua.LuaObject.addMember(l,(int)UILabel.Crispness.OnDesktop,"OnDesktop");
		SLua.LuaObject.addMember(l,(int)UILabel.Crispness.Always,"Always");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

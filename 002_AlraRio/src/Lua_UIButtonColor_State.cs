/// <summary>
/// Publishes UIButtonColor.State to Lua as a table mapping Normal, Hover, Pressed and Disabled to
/// their integer values.
/// </summary>
public class Lua_UIButtonColor_State : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UIButtonColor.State");
		SLua.LuaObject.addMember(l,(int)UIButtonColor.State.Normal,"Normal");
		SLua.LuaObject.addMember(l,(int)UIButtonColor.State.Hover,"Hover");
		SLua.LuaObject.addMember(l,(int)UIButtonColor.State.Pressed,"Pressed");
		SLua.LuaObject.addMember(l,(int)UIButtonColor.State.Disabled,"Disabled");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

/// <summary>
/// Builds the UILabel.Effect enum table for Lua and adds each of the four values as an integer
/// field under its own name. The final pop removes the table that getEnumTable left on the stack.
/// </summary>
public class Lua_UILabel_Effect : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UILabel.Effect");
		SLua.LuaObject.addMember(l,(int)UILabel.Effect.None,"None");
		SLua.LuaObject.addMember(l,(int)UILabel.Effect.Shadow,"Shadow");
		SLua.LuaObject.addMember(l,(int)UILabel.Effect.Outline,"Outline");
		SLua.LuaObject.addMember(l,(int)UILabel.Effect.Outline8,"Outline8");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

/// <summary>
/// Publishes UIBasicSprite.FillDirection to Lua under the dotted name
/// "UIBasicSprite.FillDirection". It maps its five names, Horizontal through Radial360, to their
/// integer values, then pops the table off the stack.
/// </summary>
public class Lua_UIBasicSprite_FillDirection : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UIBasicSprite.FillDirection");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.FillDirection.Horizontal,"Horizontal");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.FillDirection.Vertical,"Vertical");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.FillDirection.Radial90,"Radial90");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.FillDirection.Radial180,"Radial180");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.FillDirection.Radial360,"Radial360");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

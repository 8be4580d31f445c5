/// <summary>
/// Publishes UIBasicSprite.Flip to Lua as a table mapping its four names, Nothing, Horizontally,
/// Vertically and Both, to their integer values.
/// </summary>
public class Lua_UIBasicSprite_Flip : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UIBasicSprite.Flip");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.Flip.Nothing,"Nothing");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.Flip.Horizontally,"Horizontally");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.Flip.Vertically,"Vertically");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.Flip.Both,"Both");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

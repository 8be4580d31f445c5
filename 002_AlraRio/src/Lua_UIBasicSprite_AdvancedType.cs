/// <summary>
/// Publishes UIBasicSprite.AdvancedType to Lua as a table mapping its three names, Invisible,
/// Sliced and Tiled, to their integer values.
/// </summary>
public class Lua_UIBasicSprite_AdvancedType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UIBasicSprite.AdvancedType");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.AdvancedType.Invisible,"Invisible");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.AdvancedType.Sliced,"Sliced");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.AdvancedType.Tiled,"Tiled");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

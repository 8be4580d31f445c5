/// <summary>
/// Publishes UIBasicSprite.Type to Lua as a table mapping Simple, Sliced, Tiled, Filled and
/// Advanced to their integer values. The closing pop removes the table that getEnumTable left on
/// the stack.
/// </summary>
public class Lua_UIBasicSprite_Type : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UIBasicSprite.Type");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.Type.Simple,"Simple");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.Type.Sliced,"Sliced");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.Type.Tiled,"Tiled");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.Type.Filled,"Filled");
		SLua.LuaObject.addMember(l,(int)UIBasicSprite.Type.Advanced,"Advanced");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

/// <summary>
/// Exposes the four UILabel.Overflow values to Lua as named integers, so Lua can write
/// UILabel.Overflow.ResizeHeight instead of a raw number; the pop then removes the enum table.
/// </summary>
public class Lua_UILabel_Overflow : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UILabel.Overflow");
		SLua.LuaObject.addMember(l,(int)UILabel.Overflow.ShrinkContent,"ShrinkContent");
		SLua.LuaObject.addMember(l,(int)UILabel.Overflow.ClampContent,"ClampContent");
		SLua.LuaObject.addMember(l,(int)UILabel.Overflow.ResizeFreely,"ResizeFreely");
		SLua.LuaObject.addMember(l,(int)UILabel.Overflow.ResizeHeight,"ResizeHeight");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

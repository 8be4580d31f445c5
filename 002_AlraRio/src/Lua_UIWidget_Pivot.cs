/// <summary>
/// Exposes the nine UIWidget.Pivot values to Lua as integers. getEnumTable leaves a table for
/// "UIWidget.Pivot" on the stack, each addMember stores one value under its name, and lua_pop
/// removes that table so the stack ends balanced.
/// </summary>
public class Lua_UIWidget_Pivot : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UIWidget.Pivot");
		SLua.LuaObject.addMember(l,(int)UIWidget.Pivot.TopLeft,"TopLeft");
		SLua.LuaObject.addMember(l,(int)UIWidget.Pivot.Top,"Top");
		SLua.LuaObject.addMember(l,(int)UIWidget.Pivot.TopRight,"TopRight");
		SLua.LuaObject.addMember(l,(int)UIWidget.Pivot.Left,"Left");
		SLua.LuaObject.addMember(l,(int)UIWidget.Pivot.Center,"Center");
		SLua.LuaObject.addMember(l,(int)UIWidget.Pivot.Right,"Right");
		SLua.LuaObject.addMember(l,(int)UIWidget.Pivot.BottomLeft,"BottomLeft");
		SLua.LuaObject.addMember(l,(int)UIWidget.Pivot.Bottom,"Bottom");
		SLua.LuaObject.addMember(l,(int)UIWidget.Pivot.BottomRight,"BottomRight");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

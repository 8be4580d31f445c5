/// <summary>
/// Builds a Lua table that maps the three NGUIText.SymbolStyle names to their integer values, then
/// pops it off the stack.
/// </summary>
public class Lua_NGUIText_SymbolStyle : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"NGUIText.SymbolStyle");
		SLua.LuaObject.addMember(l,(int)NGUIText.SymbolStyle.None,"None");
		SLua.LuaObject.addMember(l,(int)NGUIText.SymbolStyle.Normal,"Normal");
		SLua.LuaObject.addMember(l,(int)NGUIText.SymbolStyle.Colored,"Colored");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

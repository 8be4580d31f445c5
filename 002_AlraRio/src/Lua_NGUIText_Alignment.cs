/// <summary>
/// Publishes the five NGUIText.Alignment values to Lua as a table of named integers. The table is
/// popped from the stack once every field is written.
/// </summary>
public class Lua_NGUIText_Alignment : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"NGUIText.Alignment");
		SLua.LuaObject.addMember(l,(int)NGUIText.Alignment.Automatic,"Automatic");
		SLua.LuaObject.addMember(l,(int)NGUIText.Alignment.Left,"Left");
		SLua.LuaObject.addMember(l,(int)NGUIText.Alignment.Center,"Center");
		SLua.LuaObject.addMember(l,(int)NGUIText.Alignment.Right,"Right");
		SLua.LuaObject.addMember(l,(int)NGUIText.Alignment.Justified,"Justified");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

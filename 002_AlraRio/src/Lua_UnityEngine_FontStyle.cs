/// <summary>
/// Registers the four FontStyle members as integer values under the UnityEngine.FontStyle name for
/// Lua, then pops the top stack slot.
/// </summary>
public class Lua_UnityEngine_FontStyle : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UnityEngine.FontStyle");
		SLua.LuaObject.addMember(l,(int)UnityEngine.FontStyle.Normal,"Normal");
		SLua.LuaObject.addMember(l,(int)UnityEngine.FontStyle.Bold,"Bold");
		SLua.LuaObject.addMember(l,(int)UnityEngine.FontStyle.Italic,"Italic");
		SLua.LuaObject.addMember(l,(int)UnityEngine.FontStyle.BoldAndItalic,"BoldAndItalic");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

/// <summary>
/// Gets the SchoolSceneNodeType enum table, adds nothing to it, then pops it off the stack.
/// </summary>
public class Lua_SchoolSceneNodeType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"SchoolSceneNodeType");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

/// <summary>
/// Builds a Lua LayoutType table holding Widescreen and Center as integers, then pops it off the
/// stack.
/// </summary>
public class Lua_LayoutType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"LayoutType");
		SLua.LuaObject.addMember(l,(int)LayoutType.Widescreen,"Widescreen");
		SLua.LuaObject.addMember(l,(int)LayoutType.Center,"Center");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

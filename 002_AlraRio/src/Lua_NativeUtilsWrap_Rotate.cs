/// <summary>
/// Fills a Lua table with the three NativeUtilsWrap.Rotate values. These are the integers that
/// RotateImage_s reads back with checkEnum.
/// </summary>
public class Lua_NativeUtilsWrap_Rotate : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"NativeUtilsWrap.Rotate");
		SLua.LuaObject.addMember(l,(int)NativeUtilsWrap.Rotate.R_90,"R_90");
		SLua.LuaObject.addMember(l,(int)NativeUtilsWrap.Rotate.R_180,"R_180");
		SLua.LuaObject.addMember(l,(int)NativeUtilsWrap.Rotate.R_270,"R_270");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

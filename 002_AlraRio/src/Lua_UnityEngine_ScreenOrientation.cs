/// <summary>
/// Fills a Lua table named "UnityEngine.ScreenOrientation" with each orientation name bound to its
/// integer value, then pops the table from the Lua stack. The integers that the Screen orientation
/// getter pushes can be compared against these entries.
/// </summary>
public class Lua_UnityEngine_ScreenOrientation : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UnityEngine.ScreenOrientation");
		SLua.LuaObject.addMember(l,(int)UnityEngine.ScreenOrientation.Unknown,"Unknown");
		SLua.LuaObject.addMember(l,(int)UnityEngine.ScreenOrientation.Portrait,"Portrait");
		SLua.LuaObject.addMember(l,(int)UnityEngine.ScreenOrientation.PortraitUpsideDown,"PortraitUpsideDown");
		SLua.LuaObject.addMember(l,(int)UnityEngine.ScreenOrientation.LandscapeLeft,"LandscapeLeft");
		SLua.LuaObject.addMember(l,(int)UnityEngine.ScreenOrientation.Landscape,"Landscape");
		SLua.LuaObject.addMember(l,(int)UnityEngine.ScreenOrientation.LandscapeRight,"LandscapeRight");
		SLua.LuaObject.addMember(l,(int)UnityEngine.ScreenOrientation.AutoRotation,"AutoRotation");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

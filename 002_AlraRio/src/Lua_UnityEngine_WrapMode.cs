/// <summary>
/// Publishes the six UnityEngine.WrapMode names to Lua as an enum table that maps each name to its
/// integer value.
/// </summary>
public class Lua_UnityEngine_WrapMode : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UnityEngine.WrapMode");
		SLua.LuaObject.addMember(l,(int)UnityEngine.WrapMode.Once,"Once");
		SLua.LuaObject.addMember(l,(int)UnityEngine.WrapMode.Loop,"Loop");
		SLua.LuaObject.addMember(l,(int)UnityEngine.WrapMode.PingPong,"PingPong");
		SLua.LuaObject.addMember(l,(int)UnityEngine.WrapMode.Default,"Default");
		SLua.LuaObject.addMember(l,(int)UnityEngine.WrapMode.ClampForever,"ClampForever");
		SLua.LuaObject.addMember(l,(int)UnityEngine.WrapMode.Clamp,"Clamp");
		// Pops the enum table that getEnumTable left on the stack.
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

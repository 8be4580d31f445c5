/// <summary>
/// Publishes the BasicTipWindowType enum to Lua as integers keyed by member name, such as Ok or
/// Retry_QuitApp, then pops the enum table it pushed.
/// </summary>
public class Lua_BasicTipWindowType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"BasicTipWindowType");
		SLua.LuaObject.addMember(l,(int)BasicTipWindowType.Ok,"Ok");
		SLua.LuaObject.addMember(l,(int)BasicTipWindowType.Retry_Ignore,"Retry_Ignore");
		SLua.LuaObject.addMember(l,(int)BasicTipWindowType.Relogin_QuitApp,"Relogin_QuitApp");
		SLua.LuaObject.addMember(l,(int)BasicTipWindowType.Retry_QuitApp,"Retry_QuitApp");
		SLua.LuaObject.addMember(l,(int)BasicTipWindowType.Ok_Cancel,"Ok_Cancel");
		SLua.LuaObject.addMember(l,(int)BasicTipWindowType.OnlyOk,"OnlyOk");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

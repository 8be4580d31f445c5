/// <summary>
/// Publishes the three UIInput.InputType values to Lua as a table of named integers for scripts to
/// pass to SetInputType.
/// </summary>
public class Lua_UIInput_InputType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UIInput.InputType");
		SLua.LuaObject.addMember(l,(int)UIInput.InputType.Standard,"Standard");
		SLua.LuaObject.addMember(l,(int)UIInput.InputType.AutoCorrect,"AutoCorrect");
		SLua.LuaObject.addMember(l,(int)UIInput.InputType.Password,"Password");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

/// <summary>
/// Publishes the six UIInput.Validation values to Lua as a table of named integers, then pops that
/// table off the stack; scripts pass these values to SetValidation.
/// </summary>
public class Lua_UIInput_Validation : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UIInput.Validation");
		SLua.LuaObject.addMember(l,(int)UIInput.Validation.None,"None");
		SLua.LuaObject.addMember(l,(int)UIInput.Validation.Integer,"Integer");
		SLua.LuaObject.addMember(l,(int)UIInput.Validation.Float,"Float");
		SLua.LuaObject.addMember(l,(int)UIInput.Validation.Alphanumeric,"Alphanumeric");
		SLua.LuaObject.addMember(l,(int)UIInput.Validation.Username,"Username");
		SLua.LuaObject.addMember(l,(int)UIInput.Validation.Name,"Name");
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

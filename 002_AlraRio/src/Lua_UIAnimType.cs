/// <summary>
/// Publishes the UIAnimType enum to Lua as a table named "UIAnimType" that maps each of its
/// thirteen member names to its integer value, so scripts can pass these numbers where C# takes the
/// enum.
/// </summary>
public class Lua_UIAnimType : SLua.LuaObject
{
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getEnumTable(l,"UIAnimType");
		// Each entry stores the member cast to int under its own name, so Lua sees plain numbers
		// rather than C# enum objects.
		SLua.LuaObject.addMember(l,(int)UIAnimType.BlinkLabel,"BlinkLabel");
		SLua.LuaObject.addMember(l,(int)UIAnimType.BlinkSprite,"BlinkSprite");
		SLua.LuaObject.addMember(l,(int)UIAnimType.ShakeOnce,"ShakeOnce");
		SLua.LuaObject.addMember(l,(int)UIAnimType.ShakeUpDown,"ShakeUpDown");
		SLua.LuaObject.addMember(l,(int)UIAnimType.CallBackInterval,"CallBackInterval");
		SLua.LuaObject.addMember(l,(int)UIAnimType.UTweenA,"UTweenA");
		SLua.LuaObject.addMember(l,(int)UIAnimType.UTweenC,"UTweenC");
		SLua.LuaObject.addMember(l,(int)UIAnimType.UTweenCA,"UTweenCA");
		SLua.LuaObject.addMember(l,(int)UIAnimType.UTweenX,"UTweenX");
		SLua.LuaObject.addMember(l,(int)UIAnimType.UTweenValF,"UTweenValF");
		SLua.LuaObject.addMember(l,(int)UIAnimType.UTweenFillAmount,"UTweenFillAmount");
		SLua.LuaObject.addMember(l,(int)UIAnimType.UTweenLabelIntValue,"UTweenLabelIntValue");
		SLua.LuaObject.addMember(l,(int)UIAnimType.UTWeenAll,"UTWeenAll");
		// getEnumTable leaves the table on top of the stack. Popping it here returns the stack to
		// the depth it had before reg ran.
		LuaInterface.LuaDLL.lua_pop(l,1);
	}
}

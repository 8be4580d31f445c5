/// <summary>
/// Publishes the four KGTimeSpan values as integer entries named NONE, DAILY, WEEKLY and ALL_TIME,
/// then pops the enum table that getEnumTable left on the stack.
/// </summary>
public class Lua_PlatformGoogleWrap_KGTimeSpan : SLua.LuaObject {
  static public void reg(System.IntPtr l) {
    SLua.LuaObject.getEnumTable(l,"PlatformGoogleWrap.KGTimeSpan");
    SLua.LuaObject.addMember(l,(int)PlatformGoogleWrap.KGTimeSpan.NONE,"NONE");
    SLua.LuaObject.addMember(l,(int)PlatformGoogleWrap.KGTimeSpan.DAILY,"DAILY");
    SLua.LuaObject.addMember(l,(int)PlatformGoogleWrap.KGTimeSpan.WEEKLY,"WEEKLY");
    SLua.LuaObject.addMember(l,(int)PlatformGoogleWrap.KGTimeSpan.ALL_TIME,"ALL_TIME");
    LuaInterface.LuaDLL.lua_pop(l,1);
  }
}

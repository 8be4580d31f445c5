/// <summary>
/// Binds the static PlatformTencentWrap API to Lua. OpenFullScreenWebViewWithJson and ReportPrajna
/// each take one string from slot 1, Logout takes none, and none of the three push a result.
/// Exceptions become Lua errors carrying their text, and reg builds the PlatformTencentWrap table
/// with a constructor metatable.
/// </summary>
public class Lua_PlatformTencentWrap : SLua.LuaObject {
  public Lua_PlatformTencentWrap()
  {
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int constructor(System.IntPtr l) {
    try {
      PlatformTencentWrap o;
      o=new PlatformTencentWrap();
      SLua.LuaObject.pushValue(l,o);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int OpenFullScreenWebViewWithJson_s(System.IntPtr l) {
    try {
      // The JSON text is passed on as a plain string; it is not parsed or checked here.
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      PlatformTencentWrap.OpenFullScreenWebViewWithJson(a1);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int ReportPrajna_s(System.IntPtr l) {
    try {
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      PlatformTencentWrap.ReportPrajna(a1);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int Logout_s(System.IntPtr l) {
    try {
      PlatformTencentWrap.Logout();
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  static public void reg(System.IntPtr l) {
    // All three functions are added to the table opened here before createTypeMetatable binds the
    // constructor and type.
    SLua.LuaObject.getTypeTable(l,"PlatformTencentWrap");
    SLua.LuaObject.addMember(l,OpenFullScreenWebViewWithJson_s);
    SLua.LuaObject.addMember(l,ReportPrajna_s);
    SLua.LuaObject.addMember(l,Logout_s);
    SLua.LuaObject.createTypeMetatable(l,constructor, typeof(PlatformTencentWrap));
  }
}

/// <summary>
/// Lets Lua scripts drive the static PlatformGoogleWrap API for sign-in, achievements, leaderboards
/// and the player id. Each _s function pulls typed arguments from the Lua stack beginning at slot 1
/// and forwards them to the PlatformGoogleWrap method of the same name. It returns how many values
/// it left on the stack: 1 for IsLoggedIn, GetPlayerId and the constructor, and 0 for the rest.
/// Exceptions become Lua errors with the exception text, and reg registers everything under the
/// name PlatformGoogleWrap.
/// </summary>
public class Lua_PlatformGoogleWrap : SLua.LuaObject {
  public Lua_PlatformGoogleWrap()
  {
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int constructor(System.IntPtr l) {
    try {
      PlatformGoogleWrap o;
      o=new PlatformGoogleWrap();
      SLua.LuaObject.pushValue(l,o);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int IsLoggedIn_s(System.IntPtr l) {
    try {
      // The bool from IsLoggedIn is pushed as a Lua boolean and counted as the single result.
      System.Boolean o;
      o=PlatformGoogleWrap.IsLoggedIn();
      SLua.LuaObject.pushValue(l,o);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int Login_s(System.IntPtr l) {
    try {
      PlatformGoogleWrap.Login();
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
      PlatformGoogleWrap.Logout();
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int Unlock_s(System.IntPtr l) {
    // Unlock and Reveal below each take one string from slot 1 and pass it through unchanged.
    try {
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      PlatformGoogleWrap.Unlock(a1);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int Reveal_s(System.IntPtr l) {
    try {
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      PlatformGoogleWrap.Reveal(a1);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int Increment_s(System.IntPtr l) {
    // Increment and SetSteps below share one layout: a string in slot 1 and a 32-bit integer in
    // slot 2. Arguments are read in order, so a failure in slot 1 stops before slot 2 is read.
    try {
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      System.Int32 a2;
      SLua.LuaObject.checkType(l,2,out a2);
      PlatformGoogleWrap.Increment(a1,a2);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int SetSteps_s(System.IntPtr l) {
    try {
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      System.Int32 a2;
      SLua.LuaObject.checkType(l,2,out a2);
      PlatformGoogleWrap.SetSteps(a1,a2);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int ShowAchievementView_s(System.IntPtr l) {
    try {
      PlatformGoogleWrap.ShowAchievementView();
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int SubmitScore_s(System.IntPtr l) {
    // The score is read as a 64-bit integer between two strings, so the Lua call order is string,
    // number, string. The string in slot 3 is forwarded as the third SubmitScore argument.
    try {
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      System.Int64 a2;
      SLua.LuaObject.checkType(l,2,out a2);
      System.String a3;
      SLua.LuaObject.checkType(l,3,out a3);
      PlatformGoogleWrap.SubmitScore(a1,a2,a3);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int ShowLeaderboardView_s(System.IntPtr l) {
    // Slot 1 is a string and slot 2 a 32-bit integer, which is handed to ShowLeaderboardView
    // without any range check here.
    try {
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      System.Int32 a2;
      SLua.LuaObject.checkType(l,2,out a2);
      PlatformGoogleWrap.ShowLeaderboardView(a1,a2);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int GetPlayerId_s(System.IntPtr l) {
    try {
      System.String o;
      // The string from GetPlayerId is pushed as the one result.
      o=PlatformGoogleWrap.GetPlayerId();
      SLua.LuaObject.pushValue(l,o);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  static public void reg(System.IntPtr l) {
    // Opens the PlatformGoogleWrap table that the eleven addMember calls fill. createTypeMetatable
    // then attaches the constructor, so Lua can create instances as well as call the static
    // functions.
    SLua.LuaObject.getTypeTable(l,"PlatformGoogleWrap");
    SLua.LuaObject.addMember(l,IsLoggedIn_s);
    SLua.LuaObject.addMember(l,Login_s);
    SLua.LuaObject.addMember(l,Logout_s);
    SLua.LuaObject.addMember(l,Unlock_s);
    SLua.LuaObject.addMember(l,Reveal_s);
    SLua.LuaObject.addMember(l,Increment_s);
    SLua.LuaObject.addMember(l,SetSteps_s);
    SLua.LuaObject.addMember(l,ShowAchievementView_s);
    SLua.LuaObject.addMember(l,SubmitScore_s);
    SLua.LuaObject.addMember(l,ShowLeaderboardView_s);
    SLua.LuaObject.addMember(l,GetPlayerId_s);
    SLua.LuaObject.createTypeMetatable(l,constructor, typeof(PlatformGoogleWrap));
  }
}

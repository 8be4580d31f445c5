/// <summary>
/// Exposes the static NotificationUtil API to Lua scripts through SLua. Each _s function reads its
/// arguments from the Lua stack starting at slot 1, calls the matching NotificationUtil member, and
/// pushes any return value. It then returns how many values it pushed, which Lua takes as the
/// result count. Any exception becomes a Lua error that carries the exception text. reg must be run
/// against a Lua state to create the NotificationUtil table, attach these functions and the
/// IconBadgeNumber property, and install the constructor metatable.
/// </summary>
public class Lua_NotificationUtil : SLua.LuaObject {
  public Lua_NotificationUtil()
  {
  }
  /// <summary>
  /// The attribute lets a static method be handed to native Lua as a C callback under ahead-of-time
  /// compilation; returning 1 tells Lua that one value, the new NotificationUtil, is on the stack.
  /// </summary>
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int constructor(System.IntPtr l) {
    try {
      NotificationUtil o;
      o=new NotificationUtil();
      SLua.LuaObject.pushValue(l,o);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// Expects two integers and a string in slots 1 to 3, in that order, and reads them in that
  /// order. A slot of the wrong type makes checkType fail, and the catch turns that into a Lua
  /// error. Returns 0 because nothing is pushed.
  /// </summary>
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int CreateLocalNotification_s(System.IntPtr l) {
    try {
      System.Int32 a1;
      SLua.LuaObject.checkType(l,1,out a1);
      System.Int32 a2;
      SLua.LuaObject.checkType(l,2,out a2);
      System.String a3;
      SLua.LuaObject.checkType(l,3,out a3);
      NotificationUtil.CreateLocalNotification(a1,a2,a3);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int ClearNotifications_s(System.IntPtr l) {
    try {
      NotificationUtil.ClearNotifications();
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int RegisterNotification_s(System.IntPtr l) {
    try {
      // Chooses the overload by argument count: 0 calls the parameterless RegisterNotification and
      // 1 calls the string overload. For example, a call with two strings gives argc 2 and falls
      // through to the no-match error.
      int argc=LuaInterface.LuaDLL.lua_gettop(l);
      if(argc==0){
        NotificationUtil.RegisterNotification();
        return 0;
      }
      else if(argc==1){
        System.String a1;
        SLua.LuaObject.checkType(l,1,out a1);
        NotificationUtil.RegisterNotification(a1);
        return 0;
      }
      LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int InitNotification_s(System.IntPtr l) {
    try {
      NotificationUtil.InitNotification();
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int UnregisterNotification_s(System.IntPtr l) {
    try {
      NotificationUtil.UnregisterNotification();
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int SetTag_s(System.IntPtr l) {
    try {
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      NotificationUtil.SetTag(a1);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int DeleteTag_s(System.IntPtr l) {
    try {
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      NotificationUtil.DeleteTag(a1);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int GetToken_s(System.IntPtr l) {
    // Pushes the string from NotificationUtil.GetToken as the single result. Apart from the
    // constructor and the IconBadgeNumber getter, this is the only wrapper here that returns a
    // value.
    try {
      System.String o;
      o=NotificationUtil.GetToken();
      SLua.LuaObject.pushValue(l,o);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int SetAccessId_s(System.IntPtr l) {
    try {
      System.Int64 a1;
      SLua.LuaObject.checkType(l,1,out a1);
      NotificationUtil.SetAccessId(a1);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int SetAccessKey_s(System.IntPtr l) {
    try {
      System.String a1;
      SLua.LuaObject.checkType(l,1,out a1);
      NotificationUtil.SetAccessKey(a1);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int get_IconBadgeNumber(System.IntPtr l) {
    try {
      SLua.LuaObject.pushValue(l,NotificationUtil.IconBadgeNumber);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  static public int set_IconBadgeNumber(System.IntPtr l) {
    try {
      System.Int32 v;
      // This setter reads the new value from slot 2, not slot 1 as the static methods do, so the
      // value is expected after one other stack entry.
      SLua.LuaObject.checkType(l,2,out v);
      NotificationUtil.IconBadgeNumber=v;
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  static public void reg(System.IntPtr l) {
    // Every following addMember call writes into the type table opened here, so this call has to
    // come first. createTypeMetatable closes the sequence by binding the constructor and the
    // NotificationUtil type.
    SLua.LuaObject.getTypeTable(l,"NotificationUtil");
    SLua.LuaObject.addMember(l,CreateLocalNotification_s);
    SLua.LuaObject.addMember(l,ClearNotifications_s);
    SLua.LuaObject.addMember(l,RegisterNotification_s);
    SLua.LuaObject.addMember(l,InitNotification_s);
    SLua.LuaObject.addMember(l,UnregisterNotification_s);
    SLua.LuaObject.addMember(l,SetTag_s);
    SLua.LuaObject.addMember(l,DeleteTag_s);
    SLua.LuaObject.addMember(l,GetToken_s);
    SLua.LuaObject.addMember(l,SetAccessId_s);
    SLua.LuaObject.addMember(l,SetAccessKey_s);
    // IconBadgeNumber is registered with both a getter and a setter. The false flag registers it
    // without an instance, matching the static property it wraps.
    SLua.LuaObject.addMember(l,"IconBadgeNumber",get_IconBadgeNumber,set_IconBadgeNumber,false);
    SLua.LuaObject.createTypeMetatable(l,constructor, typeof(NotificationUtil));
  }
}

/// <summary>
/// Exposes the static methods of UIRigidBody2DWrap to Lua scripts through SLua, with one callback
/// per method plus a constructor. Each callback reads its arguments from the Lua stack by position
/// with checkType, calls the matching static method, pushes any result with pushValue and returns
/// how many values it pushed: 1 for getters, 0 for setters and actions. Any exception thrown while
/// reading arguments or inside the wrapped call is caught and raised back into Lua as an error
/// carrying the exception text. reg must run against a Lua state to build the type table, add every
/// callback and attach the constructor before scripts can reach any of these names.
/// </summary>
public class Lua_UIRigidBody2DWrap : SLua.LuaObject {
  public Lua_UIRigidBody2DWrap() {
  }
  /// <summary>
  /// The attribute lets the method be handed to native Lua as a LuaCSFunction callback; every
  /// callback below carries it for the same reason.
  /// </summary>
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int constructor(System.IntPtr l) {
    try {
      UIRigidBody2DWrap o;
      // Uses the parameterless constructor, and nothing is read from the Lua stack, so any
      // arguments the script passes are ignored.
      o = new UIRigidBody2DWrap();
      SLua.LuaObject.pushValue(l,o);
      // One value, the new object, is left on the stack for the caller.
      return 1;
    }
    catch(System.Exception e) {
      // Reports the whole exception text, including its stack trace, as a Lua error; the 0 that
      // follows means no results were pushed.
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int GetRigidbody_s(System.IntPtr l) {
    try {
      int self;
      // Arguments are read by stack position: slots 1 and 2 are both read as int and passed to the
      // static method unchanged and in that order.
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      // Whatever GetRigidbody returns is pushed as the single result, without any check here.
      UnityEngine.Rigidbody2D ret = UIRigidBody2DWrap.GetRigidbody(self,go);
      SLua.LuaObject.pushValue(l,ret);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int GetGravityScale_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      // Getters follow one pattern: two int slots in, one value pushed, return 1. For example, a
      // call with (3, 7) pushes GetGravityScale(3, 7) as a Lua number.
      float ret = UIRigidBody2DWrap.GetGravityScale(self,go);
      SLua.LuaObject.pushValue(l,ret);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int SetGravityScale_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int id;
      // Slot 2 is named id here and go elsewhere, but it is read the same way, as an int.
      SLua.LuaObject.checkType(l,2,out id);
      float scale;
      // Slot 3 carries the new value; setters push nothing, so the 0 returned makes the Lua call
      // yield no results.
      SLua.LuaObject.checkType(l,3,out scale);
      UIRigidBody2DWrap.SetGravityScale(self,id,scale);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int GetVelocity_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      // The Vector2 result is converted by pushValue into whatever SLua uses for that type on the
      // Lua side.
      UnityEngine.Vector2 ret = UIRigidBody2DWrap.GetVelocity(self,go);
      SLua.LuaObject.pushValue(l,ret);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int SetVelocity_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      UnityEngine.Vector2 v;
      // Slot 3 must convert to a Vector2; if that read throws, control goes to the catch and
      // SetVelocity is never called.
      SLua.LuaObject.checkType(l,3,out v);
      UIRigidBody2DWrap.SetVelocity(self,go,v);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int GetAngularDrag_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      // Same two-slot getter shape as GetGravityScale, returning a float.
      float ret = UIRigidBody2DWrap.GetAngularDrag(self,go);
      SLua.LuaObject.pushValue(l,ret);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int SetAngularDrag_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int id;
      SLua.LuaObject.checkType(l,2,out id);
      float drag;
      // The drag value comes from slot 3 as a float and is forwarded without range checks here.
      SLua.LuaObject.checkType(l,3,out drag);
      UIRigidBody2DWrap.SetAngularDrag(self,id,drag);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int GetAngularVelocity_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      // Same getter shape, returning a float.
      float ret = UIRigidBody2DWrap.GetAngularVelocity(self,go);
      SLua.LuaObject.pushValue(l,ret);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int SetAngularVelocity_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int id;
      SLua.LuaObject.checkType(l,2,out id);
      float angularVelocity;
      // No clamping or validation happens in the wrapper; the float goes straight to
      // SetAngularVelocity.
      SLua.LuaObject.checkType(l,3,out angularVelocity);
      UIRigidBody2DWrap.SetAngularVelocity(self,id,angularVelocity);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int GetDrag_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      // Same getter shape, returning a float.
      float ret = UIRigidBody2DWrap.GetDrag(self,go);
      SLua.LuaObject.pushValue(l,ret);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int SetDrag_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      float drag;
      // Slot 3 is read as a float drag value and forwarded as is.
      SLua.LuaObject.checkType(l,3,out drag);
      UIRigidBody2DWrap.SetDrag(self,go,drag);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int GetIsKinematic_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      // The bool result is pushed as a single Lua value.
      bool ret = UIRigidBody2DWrap.GetIsKinematic(self,go);
      SLua.LuaObject.pushValue(l,ret);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int SetIsKinematic_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      bool isKinematic;
      // Slot 3 is read as a bool before the setter is called; a failed read leaves the body
      // untouched because the call is skipped.
      SLua.LuaObject.checkType(l,3,out isKinematic);
      UIRigidBody2DWrap.SetIsKinematic(self,go,isKinematic);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int AddForce_s(System.IntPtr l) {
    try {
      // lua_gettop counts every value on the stack, slot 1 included, so a call passing self, go
      // and a force vector gives argc 3.
      int argc = LuaInterface.LuaDLL.lua_gettop(l);
      // Three values pick the overload without a mode; for example, (s, g, v) calls AddForce(s, g,
      // v).
      if(argc==3){
        int self;
        SLua.LuaObject.checkType(l,1,out self);
        int go;
        SLua.LuaObject.checkType(l,2,out go);
        UnityEngine.Vector2 forceVector;
        SLua.LuaObject.checkType(l,3,out forceVector);
        UIRigidBody2DWrap.AddForce(self,go,forceVector);
        return 0;
      }
      else if(argc==4){
        int self;
        SLua.LuaObject.checkType(l,1,out self);
        int go;
        SLua.LuaObject.checkType(l,2,out go);
        UnityEngine.Vector2 forceVector;
        SLua.LuaObject.checkType(l,3,out forceVector);
        int mode;
        SLua.LuaObject.checkType(l,4,out mode);
        UIRigidBody2DWrap.AddForce(self,go,forceVector,mode);
        return 0;
      }
      // Any other count, such as 2 or 5, matches neither branch and raises this error without
      // calling AddForce.
      LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int AddForceAtPosition_s(System.IntPtr l) {
    try {
      int self;
      // Unlike AddForce, no argument count is checked here; all five slots are read in order, and
      // mode in slot 5 is always required.
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      UnityEngine.Vector2 force;
      SLua.LuaObject.checkType(l,3,out force);
      UnityEngine.Vector2 position;
      SLua.LuaObject.checkType(l,4,out position);
      int mode;
      SLua.LuaObject.checkType(l,5,out mode);
      // force and position are both Vector2 values from slots 3 and 4, passed in that order ahead
      // of the int mode.
      UIRigidBody2DWrap.AddForceAtPosition(self,go,force,position,mode);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int AddRelativeForce_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      UnityEngine.Vector2 relativeForce;
      SLua.LuaObject.checkType(l,3,out relativeForce);
      int mode;
      // mode is always read from slot 4; there is no three-argument form as there is for AddForce.
      SLua.LuaObject.checkType(l,4,out mode);
      UIRigidBody2DWrap.AddRelativeForce(self,go,relativeForce,mode);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int AddTorque_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      float torque;
      // torque is a single float in slot 3, followed by the int mode in slot 4.
      SLua.LuaObject.checkType(l,3,out torque);
      int mode;
      SLua.LuaObject.checkType(l,4,out mode);
      UIRigidBody2DWrap.AddTorque(self,go,torque,mode);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int MovePosition_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int id;
      SLua.LuaObject.checkType(l,2,out id);
      UnityEngine.Vector2 position;
      // The target position is read from slot 3 as a Vector2 and handed to MovePosition.
      SLua.LuaObject.checkType(l,3,out position);
      UIRigidBody2DWrap.MovePosition(self,id,position);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int MoveRotation_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int id;
      SLua.LuaObject.checkType(l,2,out id);
      float angle;
      // angle is read as a float from slot 3 and forwarded unchanged.
      SLua.LuaObject.checkType(l,3,out angle);
      UIRigidBody2DWrap.MoveRotation(self,id,angle);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int IsAwake_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      // IsAwake and IsSleeping share the getter shape and each push one bool.
      bool ret = UIRigidBody2DWrap.IsAwake(self,go);
      SLua.LuaObject.pushValue(l,ret);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int IsSleeping_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      bool ret = UIRigidBody2DWrap.IsSleeping(self,go);
      SLua.LuaObject.pushValue(l,ret);
      return 1;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int Sleep_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      // Sleep and WakeUp read only slots 1 and 2 and push nothing.
      UIRigidBody2DWrap.Sleep(self,go);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
  public static int WakeUp_s(System.IntPtr l) {
    try {
      int self;
      SLua.LuaObject.checkType(l,1,out self);
      int go;
      SLua.LuaObject.checkType(l,2,out go);
      UIRigidBody2DWrap.WakeUp(self,go);
      return 0;
    }
    catch(System.Exception e) {
      LuaInterface.LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  public static void reg(System.IntPtr l) {
    // Opens the Lua table named UIRigidBody2DWrap; the addMember calls below add into it, so this
    // call must come first.
    SLua.LuaObject.getTypeTable(l,"UIRigidBody2DWrap");
    // Each addMember adds one callback to the open table; a callback defined above but left out of
    // this list would be unreachable from Lua.
    SLua.LuaObject.addMember(l,GetRigidbody_s);
    SLua.LuaObject.addMember(l,GetGravityScale_s);
    SLua.LuaObject.addMember(l,SetGravityScale_s);
    SLua.LuaObject.addMember(l,GetVelocity_s);
    SLua.LuaObject.addMember(l,SetVelocity_s);
    SLua.LuaObject.addMember(l,GetAngularDrag_s);
    SLua.LuaObject.addMember(l,SetAngularDrag_s);
    SLua.LuaObject.addMember(l,GetAngularVelocity_s);
    SLua.LuaObject.addMember(l,SetAngularVelocity_s);
    SLua.LuaObject.addMember(l,GetDrag_s);
    SLua.LuaObject.addMember(l,SetDrag_s);
    SLua.LuaObject.addMember(l,GetIsKinematic_s);
    SLua.LuaObject.addMember(l,SetIsKinematic_s);
    SLua.LuaObject.addMember(l,AddForce_s);
    SLua.LuaObject.addMember(l,AddForceAtPosition_s);
    SLua.LuaObject.addMember(l,AddRelativeForce_s);
    SLua.LuaObject.addMember(l,AddTorque_s);
    SLua.LuaObject.addMember(l,MovePosition_s);
    SLua.LuaObject.addMember(l,MoveRotation_s);
    SLua.LuaObject.addMember(l,IsAwake_s);
    SLua.LuaObject.addMember(l,IsSleeping_s);
    SLua.LuaObject.addMember(l,Sleep_s);
    SLua.LuaObject.addMember(l,WakeUp_s);
    // Runs last, after all members are added: it attaches constructor so the type can be
    // instantiated from Lua and binds the table to the UIRigidBody2DWrap type.
    SLua.LuaObject.createTypeMetatable(l,constructor, typeof(UIRigidBody2DWrap));
  }
}

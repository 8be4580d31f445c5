/// <summary>
/// Exposes the static UI helper methods of UIReuseContentItemWrap to Lua through SLua. Each _s
/// function reads its arguments from the Lua stack by position, calls the matching static method,
/// and returns how many values it pushed, which is zero for every wrapper except the constructor.
/// Any exception is caught and raised in Lua as an error carrying the exception text. reg builds
/// the Lua type table by opening it, adding every wrapper, and then creating the metatable with the
/// constructor, so it has to run against a Lua state before scripts can reach the type.
/// </summary>
public class Lua_UIReuseContentItemWrap : SLua.LuaObject
{
  public Lua_UIReuseContentItemWrap()
  {
  }
  /// <summary>
  /// Creates a new instance and pushes it, returning 1 so Lua receives that object as the call's
  /// only result. The helpers below are static, so scripts do not need this object to call them.
  /// </summary>
  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int constructor(System.IntPtr l)
  {
    try
    {
      UIReuseContentItemWrap o = new UIReuseContentItemWrap();
      SLua.LuaObject.pushValue(l, (object) o);
      return 1;
    }
    catch (System.Exception ex)
    {
      // Turns the C# exception into a Lua error. The error carries the full exception text, stack
      // trace included, so the failure shows up in the calling script.
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int SetTextKey_s(System.IntPtr l)
  {
    try
    {
      // Arguments are read from positions 1 to 4 because these functions are static and expect
      // dot-syntax calls with no self argument. A colon call would put the table at position 1 and
      // shift every argument by one.
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      string a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      string a4;
      SLua.LuaObject.checkType(l, 4, out a4);
      UIReuseContentItemWrap.SetTextKey(a1, a2, a3, a4);
      // Returns 0 because nothing was pushed, so Lua sees the call as returning no values.
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int SetText_s(System.IntPtr l)
  {
    try
    {
      // Uses the same layout as SetTextKey_s, two integers followed by two strings, and differs
      // only in the static method it calls.
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      string a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      string a4;
      SLua.LuaObject.checkType(l, 4, out a4);
      UIReuseContentItemWrap.SetText(a1, a2, a3, a4);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int SetTexture_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      string a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      string a4;
      SLua.LuaObject.checkType(l, 4, out a4);
      AssetResourceType a5;
      // The fifth argument is converted with checkEnum rather than checkType, so it arrives as an
      // AssetResourceType before the call.
      SLua.LuaObject.checkEnum<AssetResourceType>(l, 5, out a5);
      UIReuseContentItemWrap.SetTexture(a1, a2, a3, a4, a5);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int SetSprite_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      string a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      string a4;
      SLua.LuaObject.checkType(l, 4, out a4);
      // SetSprite takes three strings, at positions 3, 4 and 5, after the two leading integers.
      string a5;
      SLua.LuaObject.checkType(l, 5, out a5);
      UIReuseContentItemWrap.SetSprite(a1, a2, a3, a4, a5);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int SetButtionEnabled_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      string a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      // Position 4 is read as a bool. SetActive_s reads its flag the same way.
      bool a4;
      SLua.LuaObject.checkType(l, 4, out a4);
      UIReuseContentItemWrap.SetButtionEnabled(a1, a2, a3, a4);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int AddButtonClick_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      string a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      // The Lua function at position 4 reaches C# as an SLua.LuaFunction. When it runs, and what
      // keeps it referenced, is up to AddButtonClick, not this wrapper.
      SLua.LuaFunction a4;
      SLua.LuaObject.checkType(l, 4, out a4);
      UIReuseContentItemWrap.AddButtonClick(a1, a2, a3, a4);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int AddTouchClick_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      string a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      // Same layout as AddButtonClick_s, with a callback at position 4, but routed to
      // AddTouchClick.
      SLua.LuaFunction a4;
      SLua.LuaObject.checkType(l, 4, out a4);
      UIReuseContentItemWrap.AddTouchClick(a1, a2, a3, a4);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int SetActive_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      string a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      bool a4;
      SLua.LuaObject.checkType(l, 4, out a4);
      UIReuseContentItemWrap.SetActive(a1, a2, a3, a4);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int MakePixelPerfect_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      string a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      // Takes only three arguments, the two integers and one string, and pushes nothing.
      UIReuseContentItemWrap.MakePixelPerfect(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int SetDragEnabled_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      // Unlike the other item wrappers, this one takes no string: the bool sits at position 3,
      // directly after the two integers.
      bool a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      UIReuseContentItemWrap.SetDragEnabled(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  public static void reg(System.IntPtr l)
  {
    // Opens the type table under this exact name, which is the name scripts use to reach these
    // functions.
    SLua.LuaObject.getTypeTable(l, "UIReuseContentItemWrap");
    // Each wrapper must be added between getTypeTable and createTypeMetatable. A wrapper left out
    // of this list cannot be called from Lua.
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.SetTextKey_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.SetText_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.SetTexture_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.SetSprite_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.SetButtionEnabled_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.AddButtonClick_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.AddTouchClick_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.SetActive_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.MakePixelPerfect_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.SetDragEnabled_s));
    // Runs last, after every addMember, and binds constructor and the C# type so the finished
    // table holds all members added above.
    SLua.LuaObject.createTypeMetatable(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentItemWrap.constructor), typeof (UIReuseContentItemWrap));
  }
}

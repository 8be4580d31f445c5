/// <summary>
/// Exposes the static list-control methods of UIReuseContentWrap to Lua through SLua. Each _s
/// function reads positional arguments from the Lua stack: always two leading integers, sometimes
/// followed by a third value that is an integer, bool, Lua function or Lua table. It then calls the
/// static method of the same name. Wrappers for methods that produce an int push it and return 1,
/// and the rest return 0. Exceptions become Lua errors with the exception text. reg registers all
/// wrappers into the UIReuseContentWrap table, then creates the metatable with the constructor and
/// the C# type.
/// </summary>
public class Lua_UIReuseContentWrap : SLua.LuaObject
{
  public Lua_UIReuseContentWrap()
  {
  }
  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int constructor(System.IntPtr l)
  {
    try
    {
      // Builds an instance only for scripts that construct the type. Every other wrapper calls a
      // static method and never touches an instance.
      UIReuseContentWrap o = new UIReuseContentWrap();
      SLua.LuaObject.pushValue(l, (object) o);
      return 1;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      // Reports the exception text as a Lua error instead of letting the exception escape this
      // callback.
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int OnInitializeItem_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      // The third argument is a Lua function, handed to OnInitializeItem as an SLua.LuaFunction.
      // When it is invoked is decided by that method.
      SLua.LuaFunction a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      UIReuseContentWrap.OnInitializeItem(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int GetItemWidth_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      // The two integers from positions 1 and 2 are passed through unchanged, and the int result
      // is kept for pushing.
      int a3 = UIReuseContentWrap.GetItemWidth(a1, a2);
      SLua.LuaObject.pushValue(l, a3);
      // Returning 1 tells Lua to take one value from the stack top. For example, local w =
      // UIReuseContentWrap.GetItemWidth(a, b) receives the int pushed just above as w.
      return 1;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int GetItemHeight_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      // Mirrors GetItemWidth_s exactly, with the same two arguments and one int result, but calls
      // GetItemHeight.
      int a3 = UIReuseContentWrap.GetItemHeight(a1, a2);
      SLua.LuaObject.pushValue(l, a3);
      return 1;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int ResetChildPositions_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      // ResetChildPositions, ResetContent, WrapContent and ClearAll all take only the two leading
      // integers and push nothing.
      UIReuseContentWrap.ResetChildPositions(a1, a2);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int ResetContent_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      UIReuseContentWrap.ResetContent(a1, a2);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int WrapContent_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      UIReuseContentWrap.WrapContent(a1, a2);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int SetData_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      // The table at position 3 reaches C# as an SLua.LuaTable. How its entries are read is up to
      // SetData.
      SLua.LuaTable a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      UIReuseContentWrap.SetData(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int ResetPosition_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      // The bool at position 3 is passed straight through as the third argument of ResetPosition.
      bool a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      UIReuseContentWrap.ResetPosition(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int RemoveId_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      // A single integer at position 3 is passed on. RemoveIdList_s below takes a Lua table in
      // that position instead.
      int a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      UIReuseContentWrap.RemoveId(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int RemoveIdList_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      // A Lua table in place of the single integer used by RemoveId_s, passed as an SLua.LuaTable.
      SLua.LuaTable a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      UIReuseContentWrap.RemoveIdList(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int ClearAll_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      UIReuseContentWrap.ClearAll(a1, a2);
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
      // Same name as the item wrapper's SetDragEnabled_s, and also two integers plus a bool at
      // position 3, but it calls UIReuseContentWrap instead.
      bool a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      UIReuseContentWrap.SetDragEnabled(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int UpdateItem_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      int a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      // UpdateItem_s and UpdateItemAt_s read identical arguments, three integers, and differ only
      // in which static method receives them.
      UIReuseContentWrap.UpdateItem(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int UpdateItemAt_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      int a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      UIReuseContentWrap.UpdateItemAt(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int GetItemViewHandle_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      int a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      // The int returned by GetItemViewHandle is pushed as this call's single result.
      int a4 = UIReuseContentWrap.GetItemViewHandle(a1, a2, a3);
      SLua.LuaObject.pushValue(l, a4);
      // Returns 1 so the script gets that int back. GetItemViewHandleAt_s below follows the same
      // steps with a different method.
      return 1;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int GetItemViewHandleAt_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      int a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      // Same argument layout as GetItemViewHandle_s, three integers in and one int out, calling
      // GetItemViewHandleAt.
      int a4 = UIReuseContentWrap.GetItemViewHandleAt(a1, a2, a3);
      SLua.LuaObject.pushValue(l, a4);
      return 1;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int ShowItemById_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      int a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      // ShowItemById_s and ShowItemByIndex_s both pass three integers and push nothing. They
      // differ only in the method they call.
      UIReuseContentWrap.ShowItemById(a1, a2, a3);
      return 0;
    }
    catch (System.Exception ex)
    {
      LuaInterface.LuaDLL.luaL_error(l, ex.ToString());
      return 0;
    }
  }

  [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
  public static int ShowItemByIndex_s(System.IntPtr l)
  {
    try
    {
      int a1;
      SLua.LuaObject.checkType(l, 1, out a1);
      int a2;
      SLua.LuaObject.checkType(l, 2, out a2);
      int a3;
      SLua.LuaObject.checkType(l, 3, out a3);
      UIReuseContentWrap.ShowItemByIndex(a1, a2, a3);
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
    // Opens the type table under the name scripts use. The string must match for Lua code to find
    // these functions.
    SLua.LuaObject.getTypeTable(l, "UIReuseContentWrap");
    // Each wrapper above appears once in this list. Any wrapper added to the class also has to be
    // added here, or Lua cannot call it.
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.OnInitializeItem_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.GetItemWidth_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.GetItemHeight_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.ResetChildPositions_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.ResetContent_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.WrapContent_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.SetData_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.ResetPosition_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.RemoveId_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.RemoveIdList_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.ClearAll_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.SetDragEnabled_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.UpdateItem_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.UpdateItemAt_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.GetItemViewHandle_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.GetItemViewHandleAt_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.ShowItemById_s));
    SLua.LuaObject.addMember(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.ShowItemByIndex_s));
    // Runs after every addMember, binding constructor and the C# type so the finished table holds
    // all the members added above.
    SLua.LuaObject.createTypeMetatable(l, new LuaInterface.LuaCSFunction(Lua_UIReuseContentWrap.constructor), typeof (UIReuseContentWrap));
  }
}

/*
 * Exposes the static keyboard, mouse and touch queries of UnityEngine.Input to Lua through SLua.
 * Each wrapper reads its arguments off the Lua stack, calls the Unity member, pushes any result
 * back, and returns how many values it pushed. Any exception becomes a Lua error that carries the
 * exception text. reg opens the type table, adds the wrappers, and builds the metatable last.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Input : LuaObject
{
	/// <summary>
	/// Pushes a new Input object, but every member that reg registers is static, so the object
	/// holds no input state.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.Input();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			// luaL_error raises the error inside Lua. The return 0 after it is what the compiler
			// requires, and nothing is pushed. Every wrapper below ends the same way.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAxisRaw_s(IntPtr l)
	{
		try
		{
			// Static entry point, so the axis name comes from stack slot 1 rather than 2. Unity
			// returns the value without smoothing. An axis name that is not in the input settings
			// throws, and Lua sees that as an error.
			System.String a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Input.GetAxisRaw(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetKeyDown_s(IntPtr l)
	{
		try
		{
			UnityEngine.KeyCode a1;
			// checkEnum turns the Lua value into a KeyCode. GetKeyDown is true only in the frame
			// the key goes down, and GetKeyUp only in the frame it is released. GetKey is true on
			// every frame the key is held, so polling code must run every frame to catch the
			// edges.
			checkEnum(l,1,out a1);
			var ret=UnityEngine.Input.GetKeyDown(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetKeyUp_s(IntPtr l)
	{
		try
		{
			UnityEngine.KeyCode a1;
			checkEnum(l,1,out a1);
			var ret=UnityEngine.Input.GetKeyUp(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetKey_s(IntPtr l)
	{
		try
		{
			UnityEngine.KeyCode a1;
			checkEnum(l,1,out a1);
			var ret=UnityEngine.Input.GetKey(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMouseButtonDown_s(IntPtr l)
	{
		try
		{
			// The button index follows Unity: 0 is the primary button, 1 the secondary and 2 the
			// middle.
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Input.GetMouseButtonDown(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMouseButtonUp_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Input.GetMouseButtonUp(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMouseButton_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Input.GetMouseButton(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTouch_s(IntPtr l)
	{
		try
		{
			// The index must be below touchCount. With 2 touches, 0 and 1 are valid, and 2 makes
			// Unity throw, which reaches Lua as an error.
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Input.GetTouch(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_inputString(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.inputString);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mousePosition(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.mousePosition);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mouseScrollDelta(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.mouseScrollDelta);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_multiTouchEnabled(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.multiTouchEnabled);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_multiTouchEnabled(IntPtr l)
	{
		try
		{
			System.Boolean v;
			// Unlike the static methods above, this setter takes its value from slot 2.
			checkType(l,2,out v);
			UnityEngine.Input.multiTouchEnabled=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_touchCount(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.touchCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_touchPressureSupported(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.touchPressureSupported);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_touches(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.touches);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Input");
		addMember(l,GetAxisRaw_s);
		addMember(l,GetKeyDown_s);
		addMember(l,GetKeyUp_s);
		addMember(l,GetKey_s);
		addMember(l,GetMouseButtonDown_s);
		addMember(l,GetMouseButtonUp_s);
		addMember(l,GetMouseButton_s);
		addMember(l,GetTouch_s);
		// The final false marks these as properties of the type itself, and a null setter leaves a
		// property read-only from Lua.
		addMember(l,"inputString",get_inputString,null,false);
		addMember(l,"mousePosition",get_mousePosition,null,false);
		addMember(l,"mouseScrollDelta",get_mouseScrollDelta,null,false);
		// multiTouchEnabled is the only property here with a setter.
		addMember(l,"multiTouchEnabled",get_multiTouchEnabled,set_multiTouchEnabled,false);
		addMember(l,"touchCount",get_touchCount,null,false);
		addMember(l,"touchPressureSupported",get_touchPressureSupported,null,false);
		addMember(l,"touches",get_touches,null,false);
		// Runs last, building the metatable from the members added above and attaching the
		// constructor.
		createTypeMetatable(l,constructor, typeof(UnityEngine.Input));
	}
}

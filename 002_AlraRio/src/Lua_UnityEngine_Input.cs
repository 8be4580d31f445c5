using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Input : LuaObject
{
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
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAxisRaw_s(IntPtr l)
	{
		try
		{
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
	static public int GetAxis_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Input.GetAxis(a1);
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
	static public int GetButtonDown_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Input.GetButtonDown(a1);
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
	static public int GetButtonUp_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Input.GetButtonUp(a1);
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
	static public int GetButton_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Input.GetButton(a1);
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
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(UnityEngine.KeyCode)))
			{
				UnityEngine.KeyCode a1;
				checkEnum(l,1,out a1);
				var ret=UnityEngine.Input.GetKeyDown(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				var ret=UnityEngine.Input.GetKeyDown(a1);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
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
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(UnityEngine.KeyCode)))
			{
				UnityEngine.KeyCode a1;
				checkEnum(l,1,out a1);
				var ret=UnityEngine.Input.GetKeyUp(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				var ret=UnityEngine.Input.GetKeyUp(a1);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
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
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(UnityEngine.KeyCode)))
			{
				UnityEngine.KeyCode a1;
				checkEnum(l,1,out a1);
				var ret=UnityEngine.Input.GetKey(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				var ret=UnityEngine.Input.GetKey(a1);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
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
	static public int ResetInputAxes_s(IntPtr l)
	{
		try
		{
			UnityEngine.Input.ResetInputAxes();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_anyKey(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.anyKey);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_anyKeyDown(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.anyKeyDown);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_backButtonLeavesApp(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.backButtonLeavesApp);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_backButtonLeavesApp(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l,2,out v);
			UnityEngine.Input.backButtonLeavesApp=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_compositionCursorPos(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.compositionCursorPos);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_compositionCursorPos(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			UnityEngine.Input.compositionCursorPos=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_compositionString(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.compositionString);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_imeCompositionMode(IntPtr l)
	{
		try
		{
			pushEnum(l,(int)UnityEngine.Input.imeCompositionMode);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_imeCompositionMode(IntPtr l)
	{
		try
		{
			UnityEngine.IMECompositionMode v;
			checkEnum(l,2,out v);
			UnityEngine.Input.imeCompositionMode=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_imeIsSelected(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.imeIsSelected);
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
	static public int get_mousePresent(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.mousePresent);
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
	static public int get_simulateMouseWithTouches(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.simulateMouseWithTouches);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_simulateMouseWithTouches(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l,2,out v);
			UnityEngine.Input.simulateMouseWithTouches=v;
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
	static public int get_touchSupported(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Input.touchSupported);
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
		addMember(l,GetAxis_s);
		addMember(l,GetButtonDown_s);
		addMember(l,GetButtonUp_s);
		addMember(l,GetButton_s);
		addMember(l,GetKeyDown_s);
		addMember(l,GetKeyUp_s);
		addMember(l,GetKey_s);
		addMember(l,GetMouseButtonDown_s);
		addMember(l,GetMouseButtonUp_s);
		addMember(l,GetMouseButton_s);
		addMember(l,GetTouch_s);
		addMember(l,ResetInputAxes_s);
		addMember(l,"anyKey",get_anyKey,null,false);
		addMember(l,"anyKeyDown",get_anyKeyDown,null,false);
		addMember(l,"backButtonLeavesApp",get_backButtonLeavesApp,set_backButtonLeavesApp,false);
		addMember(l,"compositionCursorPos",get_compositionCursorPos,set_compositionCursorPos,false);
		addMember(l,"compositionString",get_compositionString,null,false);
		addMember(l,"imeCompositionMode",get_imeCompositionMode,set_imeCompositionMode,false);
		addMember(l,"imeIsSelected",get_imeIsSelected,null,false);
		addMember(l,"inputString",get_inputString,null,false);
		addMember(l,"mousePosition",get_mousePosition,null,false);
		addMember(l,"mousePresent",get_mousePresent,null,false);
		addMember(l,"mouseScrollDelta",get_mouseScrollDelta,null,false);
		addMember(l,"multiTouchEnabled",get_multiTouchEnabled,set_multiTouchEnabled,false);
		addMember(l,"simulateMouseWithTouches",get_simulateMouseWithTouches,set_simulateMouseWithTouches,false);
		addMember(l,"touchCount",get_touchCount,null,false);
		addMember(l,"touchPressureSupported",get_touchPressureSupported,null,false);
		addMember(l,"touchSupported",get_touchSupported,null,false);
		addMember(l,"touches",get_touches,null,false);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Input));
	}
}

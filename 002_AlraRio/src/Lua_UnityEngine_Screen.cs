/*
 * Gives Lua access to the static display settings: screen size, resolution changes, orientation
 * and autorotation flags, cursor visibility, dpi and the sleep timeout. Every member is static, so
 * no wrapper calls checkSelf. Getters push one value, and setters read the new value from slot 2
 * and push nothing. reg registers each member with the static flag false and passes the
 * constructor wrapper.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Screen : LuaObject
{
	/// <summary>
	/// None of the wrappers below read from an instance, since every exposed member is static.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.Screen();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Because this is static, the arguments start at slot 1: width, height, then the fullscreen
	/// flag. For example, Screen.SetResolution(1280, 720, true) from Lua gives a1=1280, a2=720 and
	/// a3=true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetResolution_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			UnityEngine.Screen.SetResolution(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_autorotateToLandscapeLeft(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Screen.autorotateToLandscapeLeft);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_autorotateToLandscapeLeft(IntPtr l)
	{
		try
		{
			// The value comes from slot 2, the same slot instance setters read, even though the
			// property is static.
			System.Boolean v;
			checkType(l,2,out v);
			UnityEngine.Screen.autorotateToLandscapeLeft=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_autorotateToLandscapeRight(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Screen.autorotateToLandscapeRight);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_autorotateToLandscapeRight(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l,2,out v);
			UnityEngine.Screen.autorotateToLandscapeRight=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_dpi(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Screen.dpi);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_dpi(IntPtr l)
	{
		try
		{
			System.Single v;
			checkType(l,2,out v);
			UnityEngine.Screen.dpi=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_height(IntPtr l)
	{
		try
		{
			// height and width are integer pixel counts.
			pushValue(l,UnityEngine.Screen.height);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_orientation(IntPtr l)
	{
		try
		{
			// The orientation is pushed as its integer enum value, which Lua can compare against
			// the table that Lua_UnityEngine_ScreenOrientation.reg fills.
			pushEnum(l,(int)UnityEngine.Screen.orientation);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_orientation(IntPtr l)
	{
		try
		{
			UnityEngine.ScreenOrientation v;
			// checkEnum turns the Lua value back into ScreenOrientation. Choosing AutoRotation
			// hands orientation over to the autorotate flags above.
			checkEnum(l,2,out v);
			UnityEngine.Screen.orientation=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_showCursor(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Screen.showCursor);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_showCursor(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l,2,out v);
			UnityEngine.Screen.showCursor=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sleepTimeout(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Screen.sleepTimeout);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sleepTimeout(IntPtr l)
	{
		try
		{
			System.Int32 v;
			// sleepTimeout is an int, and Unity's negative SleepTimeout constants such as
			// NeverSleep pass through unchanged.
			checkType(l,2,out v);
			UnityEngine.Screen.sleepTimeout=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_width(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Screen.width);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Height and width are registered without setters, so resolution changes from Lua must go
	/// through SetResolution_s.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Screen");
		addMember(l,SetResolution_s);
		addMember(l,"autorotateToLandscapeLeft",get_autorotateToLandscapeLeft,set_autorotateToLandscapeLeft,false);
		addMember(l,"autorotateToLandscapeRight",get_autorotateToLandscapeRight,set_autorotateToLandscapeRight,false);
		addMember(l,"dpi",get_dpi,set_dpi,false);
		addMember(l,"height",get_height,null,false);
		addMember(l,"orientation",get_orientation,set_orientation,false);
		addMember(l,"showCursor",get_showCursor,set_showCursor,false);
		addMember(l,"sleepTimeout",get_sleepTimeout,set_sleepTimeout,false);
		addMember(l,"width",get_width,null,false);
		// Unlike Rigidbody2D, this call names no parent type and passes the constructor wrapper
		// above.
		createTypeMetatable(l,constructor, typeof(UnityEngine.Screen));
	}
}

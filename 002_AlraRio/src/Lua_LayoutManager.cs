/*
 * Publishes the static LayoutManager API to Lua. This covers layout switching, cutout checks and
 * config updates, getting and setting the main camera rect, and resize and layout updates. It also
 * covers read-only static properties for the current layout, cutout data, screen-shape flags and
 * two UI cameras. Each static wrapper converts arguments from slot 1 upward, calls the matching
 * static member and pushes at most one result. No property has a setter, so Lua reads this state
 * and can change it only through the methods.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_LayoutManager : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new LayoutManager();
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
	static public int ChangeLayout_s(IntPtr l)
	{
		try
		{
			LayoutType a1;
			// checkEnum reads the layout as an enum value, so Lua passes one of the integers that
			// Lua_LayoutType registers.
			checkEnum(l,1,out a1);
			LayoutManager.ChangeLayout(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CheckCutoutScreen_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// The string goes through unchanged, and nothing is pushed, so the call yields no Lua
			// results.
			LayoutManager.CheckCutoutScreen(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMainCameraRect_s(IntPtr l)
	{
		try
		{
			// The rect returned by the static method is pushed as the single result.
			var ret=LayoutManager.GetMainCameraRect();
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
	static public int OnScreenResize_s(IntPtr l)
	{
		try
		{
			LayoutManager.OnScreenResize();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetMainCameraRect_s(IntPtr l)
	{
		try
		{
			// Four floats are read from slots 1 to 4 and passed in the same order. A missing or
			// non-numeric argument fails conversion and becomes a Lua error.
			System.Single a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			LayoutManager.SetMainCameraRect(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateCutoutConfig_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			LayoutManager.UpdateCutoutConfig(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateLayout_s(IntPtr l)
	{
		try
		{
			// This takes no arguments; whatever is on the stack is not read.
			LayoutManager.UpdateLayout();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrentLayout(IntPtr l)
	{
		try
		{
			// The enum is pushed as its int value, the same numbers Lua_LayoutType puts in the
			// LayoutType table, so Lua can compare it with LayoutType.Center.
			pushEnum(l,(int)LayoutManager.CurrentLayout);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Cutout(IntPtr l)
	{
		try
		{
			// Cutout goes through pushValue's general conversion, whatever its type.
			pushValue(l,LayoutManager.Cutout);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsCutoutScreen(IntPtr l)
	{
		try
		{
			pushValue(l,LayoutManager.IsCutoutScreen);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsNarrowScreen(IntPtr l)
	{
		try
		{
			pushValue(l,LayoutManager.IsNarrowScreen);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsWideScreen(IntPtr l)
	{
		try
		{
			pushValue(l,LayoutManager.IsWideScreen);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsiPhoneX(IntPtr l)
	{
		try
		{
			pushValue(l,LayoutManager.IsiPhoneX);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MainUICamera(IntPtr l)
	{
		try
		{
			pushValue(l,LayoutManager.MainUICamera);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SubUICamera(IntPtr l)
	{
		try
		{
			pushValue(l,LayoutManager.SubUICamera);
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
		getTypeTable(l,"LayoutManager");
		addMember(l,ChangeLayout_s);
		addMember(l,CheckCutoutScreen_s);
		addMember(l,GetMainCameraRect_s);
		addMember(l,OnScreenResize_s);
		addMember(l,SetMainCameraRect_s);
		addMember(l,UpdateCutoutConfig_s);
		addMember(l,UpdateLayout_s);
		// Each of these properties gets a getter only and is flagged static (false), so Lua reads
		// them from the LayoutManager table and has no setter to call.
		addMember(l,"CurrentLayout",get_CurrentLayout,null,false);
		addMember(l,"Cutout",get_Cutout,null,false);
		addMember(l,"IsCutoutScreen",get_IsCutoutScreen,null,false);
		addMember(l,"IsNarrowScreen",get_IsNarrowScreen,null,false);
		addMember(l,"IsWideScreen",get_IsWideScreen,null,false);
		addMember(l,"IsiPhoneX",get_IsiPhoneX,null,false);
		addMember(l,"MainUICamera",get_MainUICamera,null,false);
		addMember(l,"SubUICamera",get_SubUICamera,null,false);
		// Passing constructor lets Lua create LayoutManager instances, although every other
		// registered member is static.
		createTypeMetatable(l,constructor, typeof(LayoutManager));
	}
}

/*
 * Exposes the static ScrollViewItemWrap API to Lua through SLua. Most operations come in pairs:
 * one form takes two integers in slots 1 and 2, the N form takes an integer and a string there,
 * and both read their remaining arguments from slot 3 onward in the same order. Each callback
 * ending in _s converts its arguments, calls the same-named static method, pushes a result only
 * for the Get and Is queries and returns the count pushed. reg adds every such callback to the
 * ScrollViewItemWrap table and attaches constructor; any C# exception becomes a Lua error.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_ScrollViewItemWrap : LuaObject
{
	/// <summary>
	/// Lua-side constructor given to createTypeMetatable in reg; it pushes a new ScrollViewItemWrap
	/// and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new ScrollViewItemWrap();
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
	/// Takes two integers and returns nothing; this callback and EnableDragScrollView_s below have
	/// no N form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DisableDragScrollView_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			ScrollViewItemWrap.DisableDragScrollView(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			// As in every callback here, the exception text is raised into Lua through luaL_error;
			// the 0 reports no results.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same two-integer layout as DisableDragScrollView_s, with no return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EnableDragScrollView_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			ScrollViewItemWrap.EnableDragScrollView(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// N form: slot 2 is read as a string instead of an integer, so GetGameObjectHandleN(5, "a",
	/// "b") passes 5, "a" and "b" in order. The result is pushed and 1 returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGameObjectHandleN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			var ret=ScrollViewItemWrap.GetGameObjectHandleN(a1,a2,a3);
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
	/// Integer form of the call above: slots 1 and 2 are integers and slot 3 the string, so (5, 2,
	/// "b") passes 5, 2 and "b".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGameObjectHandle_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			var ret=ScrollViewItemWrap.GetGameObjectHandle(a1,a2,a3);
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
	/// Pushes the value GetItemHeight returns for the two integers and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemHeight_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=ScrollViewItemWrap.GetItemHeight(a1,a2);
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
	/// Same two-integer layout as GetItemHeight_s; pushes the width result and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemWidth_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=ScrollViewItemWrap.GetItemWidth(a1,a2);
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
	/// Pushes IsSelectedN's result for an integer and a string, which Lua receives as its single
	/// return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsSelectedN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			var ret=ScrollViewItemWrap.IsSelectedN(a1,a2);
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
	/// Integer form of IsSelectedN_s; the method's result is pushed as it is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsSelected_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=ScrollViewItemWrap.IsSelected(a1,a2);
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
	/// Three arguments and no return value; the third slot is a string in both this form and the
	/// integer form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MakePixelPerfectN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			ScrollViewItemWrap.MakePixelPerfectN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MakePixelPerfect_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			ScrollViewItemWrap.MakePixelPerfect(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 4 is taken as an SLua LuaFunction, so the Lua caller passes a function value last;
	/// keeping and calling it is up to ScrollViewItemWrap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterButtonEventN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.RegisterButtonEventN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form: two integers, a string in slot 3 and the LuaFunction in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterButtonEvent_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.RegisterButtonEvent(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Here the LuaFunction is in slot 3, right after the integer and the string, because no extra
	/// string comes before it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterInitStateChangedN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			ScrollViewItemWrap.RegisterInitStateChangedN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form: two integers, then the LuaFunction in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterInitStateChanged_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			ScrollViewItemWrap.RegisterInitStateChanged(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same slot layout as RegisterInitStateChangedN_s: integer, string, then a LuaFunction in slot
	/// 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterLazyInitN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			ScrollViewItemWrap.RegisterLazyInitN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form of RegisterLazyInitN_s, with the LuaFunction still in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterLazyInit_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			ScrollViewItemWrap.RegisterLazyInit(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Like RegisterButtonEventN_s: a string in slot 3 comes before the LuaFunction in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterViewEventN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.RegisterViewEventN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form of RegisterViewEventN_s, with the string in slot 3 and the function in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterViewEvent_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.RegisterViewEvent(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 4 is read as a boolean; the call returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetActiveN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.SetActiveN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form of SetActiveN_s, with the boolean still in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetActive_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.SetActive(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same layout as SetActiveN_s: integer, string, string, boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtionEnabledN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.SetButtionEnabledN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form of SetButtionEnabledN_s, with the boolean in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtionEnabled_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.SetButtionEnabled(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The boolean sits in slot 3 here, because no string comes between the second argument and it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSelectedN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			ScrollViewItemWrap.SetSelectedN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form: two integers and a boolean in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSelected_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			ScrollViewItemWrap.SetSelected(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The widest calls take five arguments; after the first two, slots 3 to 5 are all strings,
	/// passed on in order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSpriteN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			ScrollViewItemWrap.SetSpriteN(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form of SetSpriteN_s: two integers, then three strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSprite_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			ScrollViewItemWrap.SetSprite(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slots 3 and 4 are strings; SetTextKeyN_s and SetTextN_s read identical layouts and differ
	/// only in the method they call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextKeyN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.SetTextKeyN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form of SetTextKeyN_s, with the two strings in slots 3 and 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextKey_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.SetTextKey(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.SetTextN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form of SetTextN_s: two integers, then two strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetText_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			ScrollViewItemWrap.SetText(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 5 is read with checkEnum, so Lua passes the integer value of an AssetResourceType
	/// member after the three leading arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextureN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			AssetResourceType a5;
			checkEnum(l,5,out a5);
			ScrollViewItemWrap.SetTextureN(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form of SetTextureN_s: slot 2 is an integer and the enum is still in slot 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTexture_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			AssetResourceType a5;
			checkEnum(l,5,out a5);
			ScrollViewItemWrap.SetTexture(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Only the integer and the string are read, and nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SwitchSelectedN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			ScrollViewItemWrap.SwitchSelectedN(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Integer form of SwitchSelectedN_s, reading just the two integers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SwitchSelected_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			ScrollViewItemWrap.SwitchSelected(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		// Each addMember registers one static callback, with the N and integer forms added side by
		// side; createTypeMetatable then closes the table with constructor as the Lua-side
		// constructor.
		getTypeTable(l,"ScrollViewItemWrap");
		addMember(l,DisableDragScrollView_s);
		addMember(l,EnableDragScrollView_s);
		addMember(l,GetGameObjectHandleN_s);
		addMember(l,GetGameObjectHandle_s);
		addMember(l,GetItemHeight_s);
		addMember(l,GetItemWidth_s);
		addMember(l,IsSelectedN_s);
		addMember(l,IsSelected_s);
		addMember(l,MakePixelPerfectN_s);
		addMember(l,MakePixelPerfect_s);
		addMember(l,RegisterButtonEventN_s);
		addMember(l,RegisterButtonEvent_s);
		addMember(l,RegisterInitStateChangedN_s);
		addMember(l,RegisterInitStateChanged_s);
		addMember(l,RegisterLazyInitN_s);
		addMember(l,RegisterLazyInit_s);
		addMember(l,RegisterViewEventN_s);
		addMember(l,RegisterViewEvent_s);
		addMember(l,SetActiveN_s);
		addMember(l,SetActive_s);
		addMember(l,SetButtionEnabledN_s);
		addMember(l,SetButtionEnabled_s);
		addMember(l,SetSelectedN_s);
		addMember(l,SetSelected_s);
		addMember(l,SetSpriteN_s);
		addMember(l,SetSprite_s);
		addMember(l,SetTextKeyN_s);
		addMember(l,SetTextKey_s);
		addMember(l,SetTextN_s);
		addMember(l,SetText_s);
		addMember(l,SetTextureN_s);
		addMember(l,SetTexture_s);
		addMember(l,SwitchSelectedN_s);
		addMember(l,SwitchSelected_s);
		createTypeMetatable(l,constructor, typeof(ScrollViewItemWrap));
	}
}

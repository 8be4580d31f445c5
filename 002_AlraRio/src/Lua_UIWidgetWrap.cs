/*
 * Exposes sixteen static UIWidgetWrap operations to Lua: the Anim_* calls and StopAnim, getters
 * and setters for color, size, width, height and pivot, and the two MakePixelPerfect calls. Each
 * binding reads its arguments from slot 1 onward with no self object and forwards them unchanged.
 * It then returns either nothing or the one result it pushed. Enums cross the boundary as
 * integers: the Pivot and UIAnimType arguments are read with checkEnum, and GetPivot's result goes
 * out through pushEnum. reg registers no constructor and chains the type to UIControlWrap.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIWidgetWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Anim_BlinkLabel_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			// Anim_BlinkLabel and Anim_BlinkSprite share one signature: two integers, then two
			// floats.
			UIWidgetWrap.Anim_BlinkLabel(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Anim_BlinkSprite_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			UIWidgetWrap.Anim_BlinkSprite(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Anim_ShakeOnce_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 a3;
			// Slot 3 must convert to a Vector3, and slot 4 holds a float. Anim_ShakeOnce is the
			// only binding here that takes a Vector3.
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			UIWidgetWrap.Anim_ShakeOnce(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetColor_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIWidgetWrap.GetColor(a1,a2);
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
	static public int GetHeight_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIWidgetWrap.GetHeight(a1,a2);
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
	static public int GetPivot_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIWidgetWrap.GetPivot(a1,a2);
			// The result is cast to int and pushed through pushEnum, so Lua receives a plain
			// number. That is the form SetPivot's checkEnum expects back in slot 3.
			pushEnum(l,(int)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSize_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIWidgetWrap.GetSize(a1,a2);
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
	static public int GetWidth_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIWidgetWrap.GetWidth(a1,a2);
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
	static public int MakePixelPerfectN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			// MakePixelPerfectN takes a string in slot 2 where MakePixelPerfect takes an integer;
			// both take an integer in slot 1.
			checkType(l,2,out a2);
			UIWidgetWrap.MakePixelPerfectN(a1,a2);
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
			// MakePixelPerfect takes just the two integers and returns nothing to Lua.
			UIWidgetWrap.MakePixelPerfect(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetColor_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UnityEngine.Vector4 a3;
			// SetColor requires a third argument that converts to a Vector4.
			checkType(l,3,out a3);
			UIWidgetWrap.SetColor(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetHeight_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			UIWidgetWrap.SetHeight(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPivot_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UIWidget.Pivot a3;
			checkEnum(l,3,out a3);
			UIWidgetWrap.SetPivot(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSize_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			// A Lua call SetSize(p, q, 200, 100) arrives as a1=p, a2=q, a3=200 and a4=100. Each is
			// read as an Int32 and passed on in that order.
			UIWidgetWrap.SetSize(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetWidth_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			UIWidgetWrap.SetWidth(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopAnim_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UIAnimType a3;
			// StopAnim reads slot 3 through checkEnum into UIAnimType, so Lua passes that enum's
			// integer value.
			checkEnum(l,3,out a3);
			UIWidgetWrap.StopAnim(a1,a2,a3);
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
		getTypeTable(l,"UIWidgetWrap");
		addMember(l,Anim_BlinkLabel_s);
		addMember(l,Anim_BlinkSprite_s);
		addMember(l,Anim_ShakeOnce_s);
		addMember(l,GetColor_s);
		addMember(l,GetHeight_s);
		addMember(l,GetPivot_s);
		addMember(l,GetSize_s);
		addMember(l,GetWidth_s);
		addMember(l,MakePixelPerfectN_s);
		addMember(l,MakePixelPerfect_s);
		addMember(l,SetColor_s);
		addMember(l,SetHeight_s);
		addMember(l,SetPivot_s);
		addMember(l,SetSize_s);
		addMember(l,SetWidth_s);
		addMember(l,StopAnim_s);
		// No constructor is supplied, and UIControlWrap is named as the parent, as it is for
		// UIMonoBehaviour and UIWidgetContainerWrap.
		createTypeMetatable(l,null, typeof(UIWidgetWrap),typeof(UIControlWrap));
	}
}

/*
 * Lets Lua work with an existing Tween component through Skip, the read-only Duration, Position
 * and IsComplete, and the readable and writable DelayTime and Easing. No constructor is
 * registered, so Lua cannot build a Tween through this type and works only with instances it gets
 * elsewhere. The type is linked to MonoBehaviour as its base in the Lua type table.
 */
using SLua;
using System;
using UnityEngine;
using LuaInterface;
public class Lua_Tween : LuaObject
{
	public Lua_Tween()
	{
		return;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Skip(IntPtr l)
	{
		try
		{
			Tween self = (Tween)checkSelf(l);
			self.Skip();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Duration(IntPtr l)
	{
		try
		{
			Tween self = (Tween)checkSelf(l);
			pushValue(l, self.Duration);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Position(IntPtr l)
	{
		try
		{
			Tween self = (Tween)checkSelf(l);
			pushValue(l, self.Position);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_DelayTime(IntPtr l)
	{
		try
		{
			Tween self = (Tween)checkSelf(l);
			pushValue(l, self.DelayTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_DelayTime(IntPtr l)
	{
		try
		{
			Tween self = (Tween)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			// The float from slot 2 is assigned straight to the DelayTime property.
			self.DelayTime = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Easing(IntPtr l)
	{
		try
		{
			Tween self = (Tween)checkSelf(l);
			pushValue(l, self.Easing);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_Easing(IntPtr l)
	{
		try
		{
			Tween self = (Tween)checkSelf(l);
			Easings v;
			// Slot 2 is converted to the Easings enum type before it is assigned.
			checkType<Easings>(l, 2, out v);
			self.Easing = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsComplete(IntPtr l)
	{
		try
		{
			Tween self = (Tween)checkSelf(l);
			pushValue(l, self.IsComplete);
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
		getTypeTable(l, "Tween");
		addMember(l, Skip);
		// Passing a null setter makes Duration read-only from Lua, and Position and IsComplete are
		// registered the same way.
		addMember(l, "Duration", get_Duration, null, true);
		addMember(l, "Position", get_Position, null, true);
		addMember(l, "DelayTime", get_DelayTime, set_DelayTime, true);
		addMember(l, "Easing", get_Easing, set_Easing, true);
		addMember(l, "IsComplete", get_IsComplete, null, true);
		// Null takes the place of a constructor, and typeof(MonoBehaviour) names the base type for
		// Tween.
		createTypeMetatable(l, null, typeof(Tween), typeof(MonoBehaviour));
	}
}

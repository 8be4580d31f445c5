/*
 * Exposes the static TimerWrap API to Lua, where a timer is an integer handle rather than an
 * object. CreateTimer_s returns that handle from an int and a float argument. Every other handler
 * takes the handle as its first argument to register callbacks on, configure, start, stop, query
 * or destroy that timer. No handler keeps state of its own, so all timer state lives behind
 * TimerWrap and Lua must hold the handle between calls. Failures reach Lua as errors carrying the
 * exception text.
 */
using SLua;
using System;
using UnityEngine;
using LuaInterface;
public class Lua_TimerWrap : LuaObject
{
	public Lua_TimerWrap()
	{
		return;
	}
	/// <summary>
	/// Instances can be built from Lua, but every other member registered here is static and takes
	/// no instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			{
				TimerWrap o = new TimerWrap();
				pushValue(l, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CreateTimer_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			float a2;
			checkType(l, 2, out a2);
			// The returned int is the only way to reach this timer in later calls, so Lua has to
			// keep it.
			int o = TimerWrap.CreateTimer(a1, a2);
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RegisterTimerEvent_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			LuaFunction a2;
			// Slot 2 must be a Lua function, passed on as a LuaFunction reference together with
			// the timer handle from slot 1.
			checkType(l, 2, out a2);
			TimerWrap.RegisterTimerEvent(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RegisterTimerCompleteEvent_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			LuaFunction a2;
			checkType(l, 2, out a2);
			// Takes the same arguments as RegisterTimerEvent_s, a handle and a Lua function, but
			// forwards them to RegisterTimerCompleteEvent.
			TimerWrap.RegisterTimerCompleteEvent(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetDelay_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			float a2;
			checkType(l, 2, out a2);
			TimerWrap.SetDelay(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetRepeatCount_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			int a2;
			// Both arguments are integers here, unlike SetDelay_s, whose second argument is a
			// float.
			checkType(l, 2, out a2);
			TimerWrap.SetRepeatCount(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Start_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			TimerWrap.Start(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Running_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			// Pushes what TimerWrap.Running returns for the handle, giving Lua one result.
			var ret = TimerWrap.Running(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Stop_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			TimerWrap.Stop(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Reset_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			TimerWrap.Reset(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CurrentCount_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			var ret = TimerWrap.CurrentCount(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Destroy_s(IntPtr l)
	{
		try
		{
			int a1;
			checkType(l, 1, out a1);
			TimerWrap.Destroy(a1);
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
		// Only static handlers are registered besides the constructor, which is why each of them
		// reads from slot 1.
		getTypeTable(l, "TimerWrap");
		addMember(l, CreateTimer_s);
		addMember(l, RegisterTimerEvent_s);
		addMember(l, RegisterTimerCompleteEvent_s);
		addMember(l, SetDelay_s);
		addMember(l, SetRepeatCount_s);
		addMember(l, Start_s);
		addMember(l, Running_s);
		addMember(l, Stop_s);
		addMember(l, Reset_s);
		addMember(l, CurrentCount_s);
		addMember(l, Destroy_s);
		createTypeMetatable(l, constructor, typeof(TimerWrap));
	}
}

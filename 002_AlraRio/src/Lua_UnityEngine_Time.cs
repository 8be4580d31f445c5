/*
 * Lets Lua read the frame clock and change the time settings Unity uses for frame and physics
 * stepping. All members are static, so getters push one live value per call and setters take the
 * new value from slot 2. reg gives deltaTime, frameCount, realtimeSinceStartup, time and
 * unscaledDeltaTime null setters. Only fixedDeltaTime, maximumDeltaTime and timeScale can be
 * assigned.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Time : LuaObject
{
	/// <summary>
	/// Creates a Time instance for Lua, although no wrapper reads from it because every exposed
	/// member is static.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.Time();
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
	/// deltaTime is scaled by timeScale. With timeScale 0.5 and a 20 ms frame, it reports about
	/// 0.01 seconds, while unscaledDeltaTime reports about 0.02.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_deltaTime(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.deltaTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fixedDeltaTime(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.fixedDeltaTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// fixedDeltaTime sets the physics step length in seconds. A value of 0.02 gives 50 fixed
	/// updates per second of game time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fixedDeltaTime(IntPtr l)
	{
		try
		{
			System.Single v;
			checkType(l,2,out v);
			UnityEngine.Time.fixedDeltaTime=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_frameCount(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.frameCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maximumDeltaTime(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.maximumDeltaTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// maximumDeltaTime caps the time a single frame can report, which limits how many fixed steps
	/// run to catch up after a slow frame.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maximumDeltaTime(IntPtr l)
	{
		try
		{
			System.Single v;
			checkType(l,2,out v);
			UnityEngine.Time.maximumDeltaTime=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// realtimeSinceStartup counts seconds since startup regardless of timeScale.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_realtimeSinceStartup(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.realtimeSinceStartup);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_time(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.time);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_timeScale(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.timeScale);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Setting this to 0 pauses scaled time, while realtimeSinceStartup and unscaledDeltaTime keep
	/// advancing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_timeScale(IntPtr l)
	{
		try
		{
			System.Single v;
			checkType(l,2,out v);
			UnityEngine.Time.timeScale=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_unscaledDeltaTime(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.unscaledDeltaTime);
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
		getTypeTable(l,"UnityEngine.Time");
		addMember(l,"deltaTime",get_deltaTime,null,false);
		addMember(l,"fixedDeltaTime",get_fixedDeltaTime,set_fixedDeltaTime,false);
		addMember(l,"frameCount",get_frameCount,null,false);
		addMember(l,"maximumDeltaTime",get_maximumDeltaTime,set_maximumDeltaTime,false);
		addMember(l,"realtimeSinceStartup",get_realtimeSinceStartup,null,false);
		addMember(l,"time",get_time,null,false);
		addMember(l,"timeScale",get_timeScale,set_timeScale,false);
		addMember(l,"unscaledDeltaTime",get_unscaledDeltaTime,null,false);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Time));
	}
}

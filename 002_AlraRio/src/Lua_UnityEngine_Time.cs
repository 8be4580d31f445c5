using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Time : LuaObject
{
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
	static public int get_fixedTime(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.fixedTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fixedUnscaledDeltaTime(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.fixedUnscaledDeltaTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fixedUnscaledTime(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.fixedUnscaledTime);
			return 1;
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
	static public int get_inFixedTimeStep(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.inFixedTimeStep);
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
	static public int get_smoothDeltaTime(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.smoothDeltaTime);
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
	static public int get_timeSinceLevelLoad(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.timeSinceLevelLoad);
			return 1;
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_unscaledTime(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Time.unscaledTime);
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
		addMember(l,"fixedTime",get_fixedTime,null,false);
		addMember(l,"fixedUnscaledDeltaTime",get_fixedUnscaledDeltaTime,null,false);
		addMember(l,"fixedUnscaledTime",get_fixedUnscaledTime,null,false);
		addMember(l,"frameCount",get_frameCount,null,false);
		addMember(l,"inFixedTimeStep",get_inFixedTimeStep,null,false);
		addMember(l,"maximumDeltaTime",get_maximumDeltaTime,set_maximumDeltaTime,false);
		addMember(l,"realtimeSinceStartup",get_realtimeSinceStartup,null,false);
		addMember(l,"smoothDeltaTime",get_smoothDeltaTime,null,false);
		addMember(l,"time",get_time,null,false);
		addMember(l,"timeScale",get_timeScale,set_timeScale,false);
		addMember(l,"timeSinceLevelLoad",get_timeSinceLevelLoad,null,false);
		addMember(l,"unscaledDeltaTime",get_unscaledDeltaTime,null,false);
		addMember(l,"unscaledTime",get_unscaledTime,null,false);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Time));
	}
}

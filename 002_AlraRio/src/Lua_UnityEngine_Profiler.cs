using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Profiler : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.Profiler();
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
	static public int AddFramesFromFile_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.Profiler.AddFramesFromFile(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BeginSample_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(System.String),typeof(UnityEngine.Object)))
			{
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.Object a2;
				checkType(l,2,out a2);
				UnityEngine.Profiler.BeginSample(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.Profiler.BeginSample(a1);
				return 0;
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
	static public int EndSample_s(IntPtr l)
	{
		try
		{
			UnityEngine.Profiler.EndSample();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMonoHeapSize_s(IntPtr l)
	{
		try
		{
			var ret=UnityEngine.Profiler.GetMonoHeapSize();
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
	static public int GetMonoUsedSize_s(IntPtr l)
	{
		try
		{
			var ret=UnityEngine.Profiler.GetMonoUsedSize();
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
	static public int GetRuntimeMemorySize_s(IntPtr l)
	{
		try
		{
			UnityEngine.Object a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Profiler.GetRuntimeMemorySize(a1);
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
	static public int GetTotalAllocatedMemory_s(IntPtr l)
	{
		try
		{
			var ret=UnityEngine.Profiler.GetTotalAllocatedMemory();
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
	static public int GetTotalReservedMemory_s(IntPtr l)
	{
		try
		{
			var ret=UnityEngine.Profiler.GetTotalReservedMemory();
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
	static public int GetTotalUnusedReservedMemory_s(IntPtr l)
	{
		try
		{
			var ret=UnityEngine.Profiler.GetTotalUnusedReservedMemory();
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
	static public int get_enableBinaryLog(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Profiler.enableBinaryLog);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enableBinaryLog(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l,2,out v);
			UnityEngine.Profiler.enableBinaryLog=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enabled(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Profiler.enabled);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enabled(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l,2,out v);
			UnityEngine.Profiler.enabled=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_logFile(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Profiler.logFile);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_logFile(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l,2,out v);
			UnityEngine.Profiler.logFile=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_supported(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Profiler.supported);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_usedHeapSize(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Profiler.usedHeapSize);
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
		getTypeTable(l,"UnityEngine.Profiler");
		addMember(l,AddFramesFromFile_s);
		addMember(l,BeginSample_s);
		addMember(l,EndSample_s);
		addMember(l,GetMonoHeapSize_s);
		addMember(l,GetMonoUsedSize_s);
		addMember(l,GetRuntimeMemorySize_s);
		addMember(l,GetTotalAllocatedMemory_s);
		addMember(l,GetTotalReservedMemory_s);
		addMember(l,GetTotalUnusedReservedMemory_s);
		addMember(l,"enableBinaryLog",get_enableBinaryLog,set_enableBinaryLog,false);
		addMember(l,"enabled",get_enabled,set_enabled,false);
		addMember(l,"logFile",get_logFile,set_logFile,false);
		addMember(l,"supported",get_supported,null,false);
		addMember(l,"usedHeapSize",get_usedHeapSize,null,false);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Profiler));
	}
}

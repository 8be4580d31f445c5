/*
 * Binds the static UnityEngine.Application API for Lua: OpenURL and Quit, plus properties for the
 * application's paths, identity, platform, reachability, frame rate and stack-trace setting. No
 * callback calls checkSelf. Static functions read their arguments from slot 1, while property
 * setters take the new value from slot 2. Enum properties cross as integers through pushEnum and
 * checkEnum. reg installs everything with the instance flag false and is the only registration in
 * these files that passes a constructor.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Application : LuaObject
{
	/// <summary>
	/// Builds a new Application object and pushes it as the single result; reg hands this function
	/// to createTypeMetatable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.Application();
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
	/// Static call, so the URL sits in the first stack slot because no instance comes before it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OpenURL_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.Application.OpenURL(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes no arguments and pushes nothing, so it returns 0; in the editor Unity ignores Quit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Quit_s(IntPtr l)
	{
		try
		{
			UnityEngine.Application.Quit();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_companyName(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Application.companyName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The value is read from slot 2 even though there is no instance, so slot 1 is not the value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_companyName(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l,2,out v);
			UnityEngine.Application.companyName=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// dataPath and the other path properties are read-only here, because reg passes null as their
	/// setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_dataPath(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Application.dataPath);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// identifier is both readable and writable here; its setter follows the same slot-2 rule as
	/// set_companyName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_identifier(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Application.identifier);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_identifier(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l,2,out v);
			UnityEngine.Application.identifier=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the NetworkReachability value as an integer, so Lua receives the number, not a name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_internetReachability(IntPtr l)
	{
		try
		{
			pushEnum(l,(int)UnityEngine.Application.internetReachability);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isMobilePlatform(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Application.isMobilePlatform);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// True in a player build and while the editor is in play mode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isPlaying(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Application.isPlaying);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike dataPath, persistentDataPath points at a writable per-user folder.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_persistentDataPath(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Application.persistentDataPath);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_platform(IntPtr l)
	{
		try
		{
			pushEnum(l,(int)UnityEngine.Application.platform);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_productName(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Application.productName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_productName(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l,2,out v);
			UnityEngine.Application.productName=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_stackTraceLogType(IntPtr l)
	{
		try
		{
			pushEnum(l,(int)UnityEngine.Application.stackTraceLogType);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkEnum converts the Lua number back to StackTraceLogType before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_stackTraceLogType(IntPtr l)
	{
		try
		{
			UnityEngine.StackTraceLogType v;
			checkEnum(l,2,out v);
			UnityEngine.Application.stackTraceLogType=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_streamingAssetsPath(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Application.streamingAssetsPath);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_targetFrameRate(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Application.targetFrameRate);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The value is read as an Int32. Unity treats -1 as the platform default, and 60 caps
	/// rendering at about 60 frames per second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_targetFrameRate(IntPtr l)
	{
		try
		{
			System.Int32 v;
			checkType(l,2,out v);
			UnityEngine.Application.targetFrameRate=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_version(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Application.version);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_version(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l,2,out v);
			UnityEngine.Application.version=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Every addMember here passes false, which marks the properties as static members reached from
	/// the type table instead of an instance. A null setter leaves a property read-only to Lua.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Application");
		addMember(l,OpenURL_s);
		addMember(l,Quit_s);
		addMember(l,"companyName",get_companyName,set_companyName,false);
		addMember(l,"dataPath",get_dataPath,null,false);
		addMember(l,"identifier",get_identifier,set_identifier,false);
		addMember(l,"internetReachability",get_internetReachability,null,false);
		addMember(l,"isMobilePlatform",get_isMobilePlatform,null,false);
		addMember(l,"isPlaying",get_isPlaying,null,false);
		addMember(l,"persistentDataPath",get_persistentDataPath,null,false);
		addMember(l,"platform",get_platform,null,false);
		addMember(l,"productName",get_productName,set_productName,false);
		addMember(l,"stackTraceLogType",get_stackTraceLogType,set_stackTraceLogType,false);
		addMember(l,"streamingAssetsPath",get_streamingAssetsPath,null,false);
		addMember(l,"targetFrameRate",get_targetFrameRate,set_targetFrameRate,false);
		addMember(l,"version",get_version,set_version,false);
		// No parent type is passed, unlike the component bindings in these files.
		createTypeMetatable(l,constructor, typeof(UnityEngine.Application));
	}
}

/*
 * Exposes Unity's PlayerPrefs key-value store to Lua. Static wrappers read, write, check and
 * delete keys and call Save, each reading its arguments from stack position 1. A constructor is
 * also registered, and failures surface as Lua errors carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_PlayerPrefs : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.PlayerPrefs();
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
	static public int DeleteKey_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.PlayerPrefs.DeleteKey(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInt_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// The second argument is the default returned for a missing key, so GetInt("score", 0)
			// gives 0 when "score" was never set.
			var ret=UnityEngine.PlayerPrefs.GetInt(a1,a2);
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
	static public int GetString_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The (key, default) form is checked before the key-only form; the key-only call falls
			// back to Unity's own default when the key is missing.
			if(matchType(l,argc,1,typeof(System.String),typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				var ret=UnityEngine.PlayerPrefs.GetString(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				var ret=UnityEngine.PlayerPrefs.GetString(a1);
				pushValue(l,ret);
				return 1;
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
	static public int HasKey_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// Lets scripts tell a stored value apart from the default that GetInt or GetString
			// would return.
			var ret=UnityEngine.PlayerPrefs.HasKey(a1);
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
	static public int Save_s(IntPtr l)
	{
		try
		{
			// Writes pending changes to storage; values set with SetInt or SetString may be lost
			// if the application exits abnormally before a save.
			UnityEngine.PlayerPrefs.Save();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetInt_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Stores a2 under key a1, replacing any earlier value.
			UnityEngine.PlayerPrefs.SetInt(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetString_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			UnityEngine.PlayerPrefs.SetString(a1,a2);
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
		getTypeTable(l,"UnityEngine.PlayerPrefs");
		addMember(l,DeleteKey_s);
		addMember(l,GetInt_s);
		addMember(l,GetString_s);
		addMember(l,HasKey_s);
		addMember(l,Save_s);
		addMember(l,SetInt_s);
		addMember(l,SetString_s);
		createTypeMetatable(l,constructor, typeof(UnityEngine.PlayerPrefs));
	}
}

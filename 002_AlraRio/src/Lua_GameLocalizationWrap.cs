/*
 * Exposes the static GameLocalizationWrap API to Lua: Format, Get, LoadLanguage and
 * SelectLanguage, a static read/write LoadEnded flag, and a constructor. Each static wrapper reads
 * its arguments from slot 1 upward and forwards them unchanged. Of the four methods, only Format
 * and Get push a result.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GameLocalizationWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new GameLocalizationWrap();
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
	static public int Format_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String[] a2;
			// The second argument is converted to a string array, so Lua passes the format
			// arguments together in one table, not as extra parameters.
			checkType(l,2,out a2);
			var ret=GameLocalizationWrap.Format(a1,a2);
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
	static public int Get_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=GameLocalizationWrap.Get(a1);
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
	static public int LoadLanguage_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			AssetReference a2;
			// Three positional arguments (a string, an AssetReference and a string) are forwarded
			// in that order, and nothing is pushed back.
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			GameLocalizationWrap.LoadLanguage(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SelectLanguage_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			GameLocalizationWrap.SelectLanguage(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LoadEnded(IntPtr l)
	{
		try
		{
			pushValue(l,GameLocalizationWrap.LoadEnded);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LoadEnded(IntPtr l)
	{
		try
		{
			System.Boolean v;
			// Although LoadEnded is static, the new value is read from slot 2, and slot 1 is never
			// inspected.
			checkType(l,2,out v);
			GameLocalizationWrap.LoadEnded=v;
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
		getTypeTable(l,"GameLocalizationWrap");
		addMember(l,Format_s);
		addMember(l,Get_s);
		addMember(l,LoadLanguage_s);
		addMember(l,SelectLanguage_s);
		// false registers LoadEnded as a static property, read and written on the type table
		// itself.
		addMember(l,"LoadEnded",get_LoadEnded,set_LoadEnded,false);
		createTypeMetatable(l,constructor, typeof(GameLocalizationWrap));
	}
}

/*
 * Exposes FileWrap's two static cache-file calls to Lua. ReadCacheFile takes one string and pushes
 * its result; WriteCacheFile takes two strings from slots 1 and 2 and returns nothing. Exceptions
 * from either become Lua errors.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_FileWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new FileWrap();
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
	static public int ReadCacheFile_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=FileWrap.ReadCacheFile(a1);
			// The read result goes back as the call's one return value.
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
	static public int WriteCacheFile_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Arguments go through in call order, so WriteCacheFile(first, second) from Lua passes
			// first as a1 and second as a2.
			FileWrap.WriteCacheFile(a1,a2);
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
		getTypeTable(l,"FileWrap");
		addMember(l,ReadCacheFile_s);
		addMember(l,WriteCacheFile_s);
		createTypeMetatable(l,constructor, typeof(FileWrap));
	}
}

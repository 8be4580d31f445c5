/*
 * Exposes three static Resources calls to Lua: loading an asset by path, unloading one asset, and
 * unloading every asset nothing references any more. Each wrapper reads its arguments from the Lua
 * stack starting at slot 1, calls the engine, pushes any result and returns how many values it
 * pushed. reg must run on a Lua state before scripts can reach these functions in the
 * "UnityEngine.Resources" table.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Resources : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Load_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The path-plus-type overload is tried first. A call with only a path has argc 1 and
			// falls through to the next branch.
			if(matchType(l,argc,1,typeof(System.String),typeof(System.Type)))
			{
				System.String a1;
				checkType(l,1,out a1);
				System.Type a2;
				checkType(l,2,out a2);
				var ret=UnityEngine.Resources.Load(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				var ret=UnityEngine.Resources.Load(a1);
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
	static public int UnloadAsset_s(IntPtr l)
	{
		try
		{
			UnityEngine.Object a1;
			checkType(l,1,out a1);
			UnityEngine.Resources.UnloadAsset(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UnloadUnusedAssets_s(IntPtr l)
	{
		try
		{
			var ret=UnityEngine.Resources.UnloadUnusedAssets();
			pushValue(l,ret);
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
		getTypeTable(l,"UnityEngine.Resources");
		addMember(l,Load_s);
		addMember(l,UnloadAsset_s);
		addMember(l,UnloadUnusedAssets_s);
		createTypeMetatable(l,null, typeof(UnityEngine.Resources));
	}
}

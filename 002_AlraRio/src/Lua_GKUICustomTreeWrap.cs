/*
 * Lets Lua fetch a tree's root node and rebuild the tree through GKUICustomTreeWrap, each call
 * addressed by two integers in slots 1 and 2. GetRootNode pushes its result back to the script;
 * RebuildTree pushes nothing.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GKUICustomTreeWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new GKUICustomTreeWrap();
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
	static public int GetRootNode_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=GKUICustomTreeWrap.GetRootNode(a1,a2);
			// The root node comes back to the script as the call's single return value.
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
	static public int RebuildTree_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Rebuilding returns nothing, so 0 results go back.
			GKUICustomTreeWrap.RebuildTree(a1,a2);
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
		getTypeTable(l,"GKUICustomTreeWrap");
		addMember(l,GetRootNode_s);
		addMember(l,RebuildTree_s);
		createTypeMetatable(l,constructor, typeof(GKUICustomTreeWrap));
	}
}

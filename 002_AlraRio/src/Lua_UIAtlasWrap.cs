/*
 * Lets Lua call UIAtlasWrap's static GetAtals and ReplaceTexture, and create instances with a
 * no-argument constructor. GetAtals takes two integers from stack slots 1 and 2 and pushes its
 * result back. ReplaceTexture takes two AssetReference objects and a string, and returns nothing
 * to Lua.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIAtlasWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UIAtlasWrap();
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
	static public int GetAtals_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// The two integers are passed through in stack order. Nothing here checks their range,
			// so any validation is left to GetAtals.
			var ret=UIAtlasWrap.GetAtals(a1,a2);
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
	static public int ReplaceTexture_s(IntPtr l)
	{
		try
		{
			AssetReference a1;
			checkType(l,1,out a1);
			AssetReference a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			UIAtlasWrap.ReplaceTexture(a1,a2,a3);
			// Returning 0 tells Lua that this call yields no values.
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
		getTypeTable(l,"UIAtlasWrap");
		addMember(l,GetAtals_s);
		addMember(l,ReplaceTexture_s);
		createTypeMetatable(l,constructor, typeof(UIAtlasWrap));
	}
}

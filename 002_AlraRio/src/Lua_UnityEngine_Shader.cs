/*
 * Lets Lua look up a shader by name and read its render queue. Find_s is static and reads the name
 * from slot 1. Unity returns null when no shader has that name, and that result is pushed as it
 * is. renderQueue is registered as a read-only instance member, with Object as the parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Shader : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Find_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Shader.Find(a1);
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
	static public int get_renderQueue(IntPtr l)
	{
		try
		{
			UnityEngine.Shader self=(UnityEngine.Shader)checkSelf(l);
			pushValue(l,self.renderQueue);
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
		getTypeTable(l,"UnityEngine.Shader");
		addMember(l,Find_s);
		addMember(l,"renderQueue",get_renderQueue,null,true);
		createTypeMetatable(l,null, typeof(UnityEngine.Shader),typeof(UnityEngine.Object));
	}
}

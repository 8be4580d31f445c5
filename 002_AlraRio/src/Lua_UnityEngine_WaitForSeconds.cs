/*
 * Lets Lua create UnityEngine.WaitForSeconds objects. reg registers only a constructor, which
 * reads the delay in seconds from slot 2 and pushes the new object.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_WaitForSeconds : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			System.Single a1;
			checkType(l,2,out a1);
			var ret=new UnityEngine.WaitForSeconds(a1);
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
		getTypeTable(l,"UnityEngine.WaitForSeconds");
		createTypeMetatable(l,constructor, typeof(UnityEngine.WaitForSeconds));
	}
}

/*
 * Exposes UnityEngine.WebCamDevice to Lua with a constructor and a read-only name property.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_WebCamDevice : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// This is the default struct value, so name is unset, and Lua cannot fill it because
			// name has no setter.
			UnityEngine.WebCamDevice o=new UnityEngine.WebCamDevice();
			pushValue(l,o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_name(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamDevice self=(UnityEngine.WebCamDevice)checkSelf(l);
			pushValue(l,self.name);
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
		getTypeTable(l,"UnityEngine.WebCamDevice");
		addMember(l,"name",get_name,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.WebCamDevice));
	}
}

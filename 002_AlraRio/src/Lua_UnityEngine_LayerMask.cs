/*
 * Gives Lua the LayerMask type: a lookup from layer name to layer index, and a read-only view of a
 * mask's bit value.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_LayerMask : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			UnityEngine.LayerMask o=new UnityEngine.LayerMask();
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
	static public int NameToLayer_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// Returns a layer index, not a mask bit, and -1 for an unknown name. To build a mask,
			// shift 1 left by the index, so layer 8 gives 256.
			var ret=UnityEngine.LayerMask.NameToLayer(a1);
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
	static public int get_value(IntPtr l)
	{
		try
		{
			UnityEngine.LayerMask self=(UnityEngine.LayerMask)checkSelf(l);
			pushValue(l,self.value);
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
		getTypeTable(l,"UnityEngine.LayerMask");
		addMember(l,NameToLayer_s);
		// No setter is passed, so value cannot be assigned from Lua.
		addMember(l,"value",get_value,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.LayerMask));
	}
}

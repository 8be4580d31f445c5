/*
 * Exposes two Physics2D members to Lua: the static GetIgnoreLayerCollision query and the global
 * gravity vector as a static property. No constructor is registered.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Physics2D : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIgnoreLayerCollision_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Takes two layer indices and returns true when collisions between those layers are
			// set to be ignored.
			var ret=UnityEngine.Physics2D.GetIgnoreLayerCollision(a1,a2);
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
	static public int get_gravity(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Physics2D.gravity);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gravity(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 v;
			// The Vector2 is read from position 2, and assigning it changes gravity for all 2D
			// physics.
			checkType(l,2,out v);
			UnityEngine.Physics2D.gravity=v;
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
		getTypeTable(l,"UnityEngine.Physics2D");
		addMember(l,GetIgnoreLayerCollision_s);
		addMember(l,"gravity",get_gravity,set_gravity,false);
		createTypeMetatable(l,null, typeof(UnityEngine.Physics2D));
	}
}

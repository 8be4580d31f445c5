/*
 * Binds the center and size of UnityEngine.BoxCollider for Lua as read-write Vector3 properties.
 * The collider is taken from slot 1 and new values from slot 2, and Component is registered as the
 * parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_BoxCollider : LuaObject
{
	/// <summary>
	/// center is in the collider's local space, relative to its transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_center(IntPtr l)
	{
		try
		{
			UnityEngine.BoxCollider self=(UnityEngine.BoxCollider)checkSelf(l);
			pushValue(l,self.center);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_center(IntPtr l)
	{
		try
		{
			UnityEngine.BoxCollider self=(UnityEngine.BoxCollider)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.center=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// size is the full extent on each axis in local space, so (2,2,2) reaches one unit each way
	/// from center.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_size(IntPtr l)
	{
		try
		{
			UnityEngine.BoxCollider self=(UnityEngine.BoxCollider)checkSelf(l);
			pushValue(l,self.size);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The Vector3 arrives from Lua through checkType and replaces the whole size at once.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_size(IntPtr l)
	{
		try
		{
			UnityEngine.BoxCollider self=(UnityEngine.BoxCollider)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.size=v;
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
		getTypeTable(l,"UnityEngine.BoxCollider");
		addMember(l,"center",get_center,set_center,true);
		addMember(l,"size",get_size,set_size,true);
		createTypeMetatable(l,null, typeof(UnityEngine.BoxCollider),typeof(UnityEngine.Component));
	}
}

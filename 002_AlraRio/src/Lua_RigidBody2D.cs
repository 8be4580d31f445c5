/*
 * Exposes RigidBody2D's static physics calls to Lua scripts through SLua. Each _s function reads
 * its arguments from Lua stack positions 1 to n with checkType, calls the matching static method
 * with them in the same order, and returns how many values it pushed back. reg puts these
 * functions and a constructor into the type's Lua table. An exception anywhere in a call is raised
 * in Lua as an error carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_RigidBody2D : LuaObject
{
	/// <summary>
	/// MonoPInvokeCallback lets native Lua call this static method in ahead-of-time builds.
	/// Returning 1 tells Lua that exactly one result, the new object, is on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new RigidBody2D();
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
	static public int AddForce_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UnityEngine.Vector2 a3;
			checkType(l,3,out a3);
			RigidBody2D.AddForce(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads two ints from stack positions 1 and 2 and pushes the gravity scale as the single Lua
	/// result. SetGravityScale_s takes the same two ints plus a float in position 3 and returns
	/// nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGravityScale_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=RigidBody2D.GetGravityScale(a1,a2);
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
	static public int GetVelocity_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=RigidBody2D.GetVelocity(a1,a2);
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
	static public int SetGravityScale_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			RigidBody2D.SetGravityScale(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetVelocity_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UnityEngine.Vector2 a3;
			checkType(l,3,out a3);
			RigidBody2D.SetVelocity(a1,a2,a3);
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
		getTypeTable(l,"RigidBody2D");
		addMember(l,AddForce_s);
		addMember(l,GetGravityScale_s);
		addMember(l,GetVelocity_s);
		addMember(l,SetGravityScale_s);
		addMember(l,SetVelocity_s);
		// UIControlWrap is passed as the base type of the RigidBody2D metatable, and constructor
		// makes instances creatable from Lua.
		createTypeMetatable(l,constructor, typeof(RigidBody2D),typeof(UIControlWrap));
	}
}

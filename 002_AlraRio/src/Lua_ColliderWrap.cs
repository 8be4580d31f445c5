/*
 * Lets Lua read and write the box and sphere shape values of ColliderWrap, each addressed by the
 * two integers in Lua arguments 1 and 2. Setters read further float arguments and push nothing, so
 * they return 0. Getters push one value, a Vector3 for centers and size and a float for radius,
 * and return 1. Any failure reaches the script as a Lua error with the exception text.
 */
using UnityEngine;

public class Lua_ColliderWrap : SLua.LuaObject
{
    public Lua_ColliderWrap()
	{
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			ColliderWrap o = new ColliderWrap();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetBoxCenter_s(System.IntPtr l)
	{
		try
		{
			// Only two floats follow the integer pair, so a script passes two components, not
			// three. For example, SetBoxCenter(3, 7, 0.5, 1.0) gives a1=3, a2=7, a3=0.5 and
			// a4=1.0. How those two values map onto axes is decided inside
			// ColliderWrap.SetBoxCenter.
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l,3,out a3);
			float a4;
			SLua.LuaObject.checkType(l,4,out a4);
			ColliderWrap.SetBoxCenter(a1,a2,a3,a4);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetBoxCenter_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			// Vector3 is a struct, so the value pushed is a snapshot of the center at this moment.
			// Changing it in Lua does not move the collider; scripts must call SetBoxCenter
			// instead.
			Vector3 o = ColliderWrap.GetBoxCenter(a1,a2);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetBoxSize_s(System.IntPtr l)
	{
		try
		{
			// Same two-float shape as SetBoxCenter_s; what the two sizes mean is left to
			// ColliderWrap.SetBoxSize.
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l,3,out a3);
			float a4;
			SLua.LuaObject.checkType(l,4,out a4);
			ColliderWrap.SetBoxSize(a1,a2,a3,a4);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetBoxSize_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Vector3 o = ColliderWrap.GetBoxSize(a1,a2);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetSphereCenter_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l,3,out a3);
			float a4;
			SLua.LuaObject.checkType(l,4,out a4);
			ColliderWrap.SetSphereCenter(a1,a2,a3,a4);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetSphereCenter_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			Vector3 o = ColliderWrap.GetSphereCenter(a1,a2);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetSphereRadius_s(System.IntPtr l)
	{
		try
		{
			// Unlike the other setters, this one reads a single float at index 3, so a call takes
			// three arguments in all.
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			float a3;
			SLua.LuaObject.checkType(l,3,out a3);
			ColliderWrap.SetSphereRadius(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetSphereRadius_s(System.IntPtr l)
	{
		try
		{
			int a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			int a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			// The radius comes back as a plain number rather than a Vector3, still as one result.
			float o = ColliderWrap.GetSphereRadius(a1,a2);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Eight wrappers are registered, pairing a setter and getter for each of the four shape
	/// values.
	/// </summary>
	public static void reg(System.IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "ColliderWrap");
		SLua.LuaObject.addMember(l,SetBoxCenter_s);
		SLua.LuaObject.addMember(l,GetBoxCenter_s);
		SLua.LuaObject.addMember(l,SetBoxSize_s);
		SLua.LuaObject.addMember(l,GetBoxSize_s);
		SLua.LuaObject.addMember(l,SetSphereCenter_s);
		SLua.LuaObject.addMember(l,GetSphereCenter_s);
		SLua.LuaObject.addMember(l,SetSphereRadius_s);
		SLua.LuaObject.addMember(l,GetSphereRadius_s);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(ColliderWrap));
	}
}

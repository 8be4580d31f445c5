/*
 * Exposes UnityEngine.Ray to Lua with a constructor taking origin and direction, plus GetPoint,
 * ToString and getter-only origin and direction properties. Every instance member takes the ray
 * from checkSelf.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Ray : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			UnityEngine.Vector3 a1;
			// The origin is read from position 2 and the direction from position 3. Unity's Ray
			// constructor normalizes the direction, so (0,0,2) is stored as (0,0,1).
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			var ret=new UnityEngine.Ray(a1,a2);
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
	static public int GetPoint(IntPtr l)
	{
		try
		{
			UnityEngine.Ray self=(UnityEngine.Ray)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			// Returns origin + direction * distance, so with origin (1,0,0), direction (0,0,1) and
			// distance 5 it gives (1,0,5).
			var ret=self.GetPoint(a1);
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
	static public int ToString(IntPtr l)
	{
		try
		{
			UnityEngine.Ray self=(UnityEngine.Ray)checkSelf(l);
			var ret=self.ToString();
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
	static public int get_direction(IntPtr l)
	{
		try
		{
			UnityEngine.Ray self=(UnityEngine.Ray)checkSelf(l);
			pushValue(l,self.direction);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_origin(IntPtr l)
	{
		try
		{
			UnityEngine.Ray self=(UnityEngine.Ray)checkSelf(l);
			pushValue(l,self.origin);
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
		getTypeTable(l,"UnityEngine.Ray");
		addMember(l,GetPoint);
		addMember(l,ToString);
		addMember(l,"direction",get_direction,null,true);
		addMember(l,"origin",get_origin,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Ray));
	}
}

/*
 * Exposes UnityEngine.Physics to Lua through the static RaycastAll wrapper and the global
 * queriesHitTriggers property. reg passes null instead of a constructor. Exceptions are raised as
 * Lua errors with the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Physics : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RaycastAll_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The four-argument form is tried first, and its last value is a
			// QueryTriggerInteraction read with checkEnum. The Int32 is a layer mask with one bit
			// per layer, so 1<<8 = 256 limits hits to layer 8. The hits are pushed as a single
			// array value.
			if(matchType(l,argc,1,typeof(UnityEngine.Ray),typeof(System.Single),typeof(System.Int32),typeof(UnityEngine.QueryTriggerInteraction)))
			{
				UnityEngine.Ray a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				System.Int32 a3;
				checkType(l,3,out a3);
				UnityEngine.QueryTriggerInteraction a4;
				checkEnum(l,4,out a4);
				var ret=UnityEngine.Physics.RaycastAll(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.Ray),typeof(System.Single),typeof(System.Int32)))
			{
				UnityEngine.Ray a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				System.Int32 a3;
				checkType(l,3,out a3);
				var ret=UnityEngine.Physics.RaycastAll(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_queriesHitTriggers(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Physics.queriesHitTriggers);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_queriesHitTriggers(IntPtr l)
	{
		try
		{
			System.Boolean v;
			// This static setter still reads its value from position 2, the same slot instance
			// setters use after self.
			checkType(l,2,out v);
			UnityEngine.Physics.queriesHitTriggers=v;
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
		getTypeTable(l,"UnityEngine.Physics");
		addMember(l,RaycastAll_s);
		addMember(l,"queriesHitTriggers",get_queriesHitTriggers,set_queriesHitTriggers,false);
		createTypeMetatable(l,null, typeof(UnityEngine.Physics));
	}
}

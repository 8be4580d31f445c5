/*
 * Lets Lua scripts query, initialise and set values through GKUISwitchWrap's static methods, which
 * take two Int32 values first, followed by a Lua function or a Boolean. Failures come back to Lua
 * as errors.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_GKUISwitchWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCurrentValue_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// The result is pushed back, and the function reports one return value.
			var ret=GKUISwitchWrap.GetCurrentValue(a1,a2);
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
	static public int Initialize_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			GKUISwitchWrap.Initialize(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCurrentValue_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			GKUISwitchWrap.SetCurrentValue(a1,a2,a3);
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
		getTypeTable(l,"GKUISwitchWrap");
		addMember(l,GetCurrentValue_s);
		addMember(l,Initialize_s);
		addMember(l,SetCurrentValue_s);
		// The constructor argument is null, so no Lua constructor is supplied, and the type is
		// recorded as deriving from MonoBehaviour.
		createTypeMetatable(l,null, typeof(GKUISwitchWrap),typeof(UnityEngine.MonoBehaviour));
	}
}

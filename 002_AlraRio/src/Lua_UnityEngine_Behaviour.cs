/*
 * Binds UnityEngine.Behaviour for Lua with the read-write enabled flag and the read-only
 * isActiveAndEnabled check, and gives Component as the parent type. Both getters take the
 * behaviour from slot 1 through checkSelf.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Behaviour : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enabled(IntPtr l)
	{
		try
		{
			UnityEngine.Behaviour self=(UnityEngine.Behaviour)checkSelf(l);
			pushValue(l,self.enabled);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enabled(IntPtr l)
	{
		try
		{
			UnityEngine.Behaviour self=(UnityEngine.Behaviour)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.enabled=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// isActiveAndEnabled is true only when enabled is true and the GameObject is active in the
	/// hierarchy, so it can be false while enabled reads true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isActiveAndEnabled(IntPtr l)
	{
		try
		{
			UnityEngine.Behaviour self=(UnityEngine.Behaviour)checkSelf(l);
			pushValue(l,self.isActiveAndEnabled);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// isActiveAndEnabled passes a null setter, so Lua can only read it.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Behaviour");
		addMember(l,"enabled",get_enabled,set_enabled,true);
		addMember(l,"isActiveAndEnabled",get_isActiveAndEnabled,null,true);
		createTypeMetatable(l,null, typeof(UnityEngine.Behaviour),typeof(UnityEngine.Component));
	}
}

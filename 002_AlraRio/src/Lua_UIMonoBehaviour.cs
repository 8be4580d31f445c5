/*
 * Lets Lua construct UIMonoBehaviour and call its static GetEnabled and SetEnabled. Each binding
 * reads its arguments in order off the Lua stack and forwards them unchanged, and any managed
 * exception is turned into a Lua error. reg installs the type table and the metatable, naming
 * UIControlWrap as the parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIMonoBehaviour : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UIMonoBehaviour();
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
	static public int GetEnabled_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			// This is a static call, so there is no self and the arguments start at slot 1: two
			// integers and then a string, in that order.
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			var ret=UIMonoBehaviour.GetEnabled(a1,a2,a3);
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
	static public int SetEnabled_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.Boolean a4;
			checkType(l,4,out a4);
			UIMonoBehaviour.SetEnabled(a1,a2,a3,a4);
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
		getTypeTable(l,"UIMonoBehaviour");
		addMember(l,GetEnabled_s);
		addMember(l,SetEnabled_s);
		createTypeMetatable(l,constructor, typeof(UIMonoBehaviour),typeof(UIControlWrap));
	}
}

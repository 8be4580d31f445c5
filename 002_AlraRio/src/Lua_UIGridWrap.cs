/*
 * Exposes UIGridWrap to Lua: reg opens its type table, adds Reposition_s as the static function
 * Reposition, and closes the table with a constructor that returns a new UIGridWrap.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIGridWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UIGridWrap();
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
	static public int Reposition_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			// A script call UIGridWrap.Reposition(3, 7, true) arrives as a1=3, a2=7, a3=true;
			// nothing is pushed back, so 0 is returned.
			UIGridWrap.Reposition(a1,a2,a3);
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
		getTypeTable(l,"UIGridWrap");
		addMember(l,Reposition_s);
		createTypeMetatable(l,constructor, typeof(UIGridWrap));
	}
}

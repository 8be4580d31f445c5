/*
 * Gives Lua a constructor for Live2DAnimator and its instance method Load. Load reads the receiver
 * from stack slot 1 with checkSelf and an AssetReference from slot 2, and reg registers both on
 * the type table.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_Live2DAnimator : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new Live2DAnimator();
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
	static public int Load(IntPtr l)
	{
		try
		{
			Live2DAnimator self=(Live2DAnimator)checkSelf(l);
			AssetReference a1;
			checkType(l,2,out a1);
			self.Load(a1);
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
		getTypeTable(l,"Live2DAnimator");
		addMember(l,Load);
		createTypeMetatable(l,constructor, typeof(Live2DAnimator));
	}
}

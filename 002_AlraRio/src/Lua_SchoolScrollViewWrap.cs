/*
 * Binds the static SchoolScrollViewWrap methods to Lua with SLua. Each callback reads its
 * arguments by stack position, calls the method and returns the count of values pushed. reg
 * registers the callbacks plus a constructor on a Lua type table. Exceptions become Lua errors.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_SchoolScrollViewWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new SchoolScrollViewWrap();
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
	static public int ReCalculateBuounds_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SchoolScrollViewWrap.ReCalculateBuounds(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBoundsHeight_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			SchoolScrollViewWrap.SetBoundsHeight(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBoundsWidth_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			SchoolScrollViewWrap.SetBoundsWidth(a1,a2,a3,a4);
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
		// Adds the three static callbacks, then createTypeMetatable runs once they are all on the
		// table.
		getTypeTable(l,"SchoolScrollViewWrap");
		addMember(l,ReCalculateBuounds_s);
		addMember(l,SetBoundsHeight_s);
		addMember(l,SetBoundsWidth_s);
		createTypeMetatable(l,constructor, typeof(SchoolScrollViewWrap));
	}
}

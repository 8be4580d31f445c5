/*
 * Exposes the static LimitedCenteringScrollViewWrap API to Lua, plus a constructor. Every static
 * call takes two ints in slots 1 and 2 and forwards them unchanged. Initialize then takes a
 * LuaTable and an optional fourth int, and the two AddOnChangeScrollPosition calls take a Lua
 * function. Clearing, paging, the center index and the control view need only the pair. Only
 * CurrentCenterItemIndex and GetControlView push a result.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_LimitedCenteringScrollViewWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new LimitedCenteringScrollViewWrap();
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
	static public int AddOnChangeScrollPosition2_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			// This has the same argument shape as AddOnChangeScrollPosition_s; the two differ only
			// in which static method receives the function.
			LimitedCenteringScrollViewWrap.AddOnChangeScrollPosition2(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddOnChangeScrollPosition_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			// The ints from slots 1 and 2 and the Lua function from slot 3 are forwarded, and
			// nothing is pushed back.
			LimitedCenteringScrollViewWrap.AddOnChangeScrollPosition(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearOnChangeScrollPosition_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Only the two ints are taken; no function argument is needed to clear.
			LimitedCenteringScrollViewWrap.ClearOnChangeScrollPosition(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CurrentCenterItemIndex_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// The index returned by the static method is pushed as the single result.
			var ret=LimitedCenteringScrollViewWrap.CurrentCenterItemIndex(a1,a2);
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
	static public int GetControlView_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// One value is returned: whatever GetControlView yields for the given pair of ints.
			var ret=LimitedCenteringScrollViewWrap.GetControlView(a1,a2);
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
			int argc=LuaDLL.lua_gettop(l);
			// With argc 4 and an int in slot 4 this branch runs, for example Initialize(1, 2,
			// {...}, 5). Initialize(1, 2, {...}) has argc 3 and falls through, because matchType
			// also checks the count.
			if(matchType(l,argc,1,typeof(System.Int32),typeof(System.Int32),typeof(SLua.LuaTable),typeof(System.Int32)))
			{
				System.Int32 a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				SLua.LuaTable a3;
				// checkType converts slot 3 to an SLua.LuaTable, so Lua passes a table here.
				checkType(l,3,out a3);
				System.Int32 a4;
				checkType(l,4,out a4);
				LimitedCenteringScrollViewWrap.Initialize(a1,a2,a3,a4);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(System.Int32),typeof(System.Int32),typeof(SLua.LuaTable)))
			{
				System.Int32 a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				SLua.LuaTable a3;
				checkType(l,3,out a3);
				LimitedCenteringScrollViewWrap.Initialize(a1,a2,a3);
				return 0;
			}
			// Any other count or type ends here with a Lua error, for example a number in slot 3
			// or only two arguments.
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
	static public int PagingNext_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// PagingNext and PagingPrevious share this shape: two ints in and nothing returned.
			LimitedCenteringScrollViewWrap.PagingNext(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PagingPrevious_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			LimitedCenteringScrollViewWrap.PagingPrevious(a1,a2);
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
		getTypeTable(l,"LimitedCenteringScrollViewWrap");
		addMember(l,AddOnChangeScrollPosition2_s);
		addMember(l,AddOnChangeScrollPosition_s);
		addMember(l,ClearOnChangeScrollPosition_s);
		addMember(l,CurrentCenterItemIndex_s);
		addMember(l,GetControlView_s);
		addMember(l,Initialize_s);
		addMember(l,PagingNext_s);
		addMember(l,PagingPrevious_s);
		// constructor lets Lua build instances, though every registered member is static.
		createTypeMetatable(l,constructor, typeof(LimitedCenteringScrollViewWrap));
	}
}

/*
 * Makes the static avatar-widget helpers of Live2DUIWidgetWrap callable from Lua. Every entry
 * point is static and reads its arguments from slot 1 upward before calling the matching static
 * method. Only CreateAsChild and GetUpdateFrequency push a result. reg registers no constructor
 * and names UIWidgetWrap as the parent type, so lookups not found on this table continue on the
 * parent's.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_Live2DUIWidgetWrap : LuaObject
{
	/// <summary>
	/// The N variants take a string in slot 2 where AddAvatar_s and RemoveAvatar_s take a second
	/// integer. Otherwise the layout is the same, with the Live2DAvatar in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddAvatarN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			Live2DAvatar a3;
			checkType(l,3,out a3);
			Live2DUIWidgetWrap.AddAvatarN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddAvatar_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			Live2DAvatar a3;
			checkType(l,3,out a3);
			Live2DUIWidgetWrap.AddAvatar(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			Live2DUIWidgetWrap.Clear(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Two integers and a string are read from slots 1 to 3, and the created value is pushed as the
	/// single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateAsChild_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			var ret=Live2DUIWidgetWrap.CreateAsChild(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads no arguments and pushes one value, so it returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUpdateFrequency_s(IntPtr l)
	{
		try
		{
			var ret=Live2DUIWidgetWrap.GetUpdateFrequency();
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
	static public int RemoveAvatarN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			Live2DAvatar a3;
			checkType(l,3,out a3);
			Live2DUIWidgetWrap.RemoveAvatarN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveAvatar_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			Live2DAvatar a3;
			checkType(l,3,out a3);
			Live2DUIWidgetWrap.RemoveAvatar(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// All three arguments are read as Single, so numbers passed from Lua reach SetQualityScale as
	/// floats.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetQualityScale_s(IntPtr l)
	{
		try
		{
			System.Single a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			Live2DUIWidgetWrap.SetQualityScale(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetUpdateFrequency_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			Live2DUIWidgetWrap.SetUpdateFrequency(a1);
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
		getTypeTable(l,"Live2DUIWidgetWrap");
		addMember(l,AddAvatarN_s);
		addMember(l,AddAvatar_s);
		addMember(l,Clear_s);
		addMember(l,CreateAsChild_s);
		addMember(l,GetUpdateFrequency_s);
		addMember(l,RemoveAvatarN_s);
		addMember(l,RemoveAvatar_s);
		addMember(l,SetQualityScale_s);
		addMember(l,SetUpdateFrequency_s);
		// typeof(UIWidgetWrap) links this metatable to the parent's for inherited lookups. The
		// null constructor means Lua cannot construct the type.
		createTypeMetatable(l,null, typeof(Live2DUIWidgetWrap),typeof(UIWidgetWrap));
	}
}

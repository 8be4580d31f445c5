/*
 * Lets Lua drive a LuaBehaviour component. Scripts can invoke its Awake and input handlers, such
 * as OnClick, OnPress and OnHover, directly. BindLuaClass attaches a Lua table and name, which
 * GetLuaClass and GetLuaClassName read back. CallMethod forwards a name plus an argument array.
 * Each wrapper takes the component from slot 1 with checkSelf. reg registers no constructor and
 * sets MonoBehaviour as the parent type, so Lua cannot create the component directly and inherited
 * members resolve through the parent table.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_LuaBehaviour : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Awake(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			self.Awake();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The table comes from slot 2 and the name string from slot 3, and both are handed to
	/// BindLuaClass together.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BindLuaClass(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			SLua.LuaTable a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.BindLuaClass(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Only slot 3 is read for the extra arguments, converted into an object array. A script must
	/// therefore pack them into one Lua value after the method name rather than pass them loosely.
	/// The call's return is pushed as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CallMethod(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Object[] a2;
			checkType(l,3,out a2);
			var ret=self.CallMethod(a1,a2);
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
	static public int DestroySelf(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			self.DestroySelf();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLuaClass(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			var ret=self.GetLuaClass();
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
	static public int GetLuaClassName(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			var ret=self.GetLuaClassName();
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
	static public int OnClick(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			self.OnClick();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDoubleClick(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			self.OnDoubleClick();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a GameObject from slot 2 and a string from slot 3, then pushes whatever OnDragDropEnd
	/// returns as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDragDropEnd(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			var ret=self.OnDragDropEnd(a1,a2);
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
	/// The boolean comes from slot 2. OnPress below follows the same one-flag pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnHover(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.OnHover(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnPress(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.OnPress(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_luaClassName(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			pushValue(l,self.luaClassName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Setter for luaClassName. The new value is read from slot 2, after the instance in slot 1,
	/// and nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_luaClassName(IntPtr l)
	{
		try
		{
			LuaBehaviour self=(LuaBehaviour)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.luaClassName=v;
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
		getTypeTable(l,"LuaBehaviour");
		addMember(l,Awake);
		addMember(l,BindLuaClass);
		addMember(l,CallMethod);
		addMember(l,DestroySelf);
		addMember(l,GetLuaClass);
		addMember(l,GetLuaClassName);
		addMember(l,OnClick);
		addMember(l,OnDoubleClick);
		addMember(l,OnDragDropEnd);
		addMember(l,OnHover);
		addMember(l,OnPress);
		// Registered as an instance property with both a getter and a setter, so scripts can read
		// and assign luaClassName directly.
		addMember(l,"luaClassName",get_luaClassName,set_luaClassName,true);
		createTypeMetatable(l,null, typeof(LuaBehaviour),typeof(UnityEngine.MonoBehaviour));
	}
}

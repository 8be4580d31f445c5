/*
 * Gives Lua the static BootStringTable lookups Exists and Get, each keyed by one string from slot
 * 1, plus read and write access to the static _Dictionary field. Because the field is static, a
 * dictionary assigned from Lua replaces it for every later reader, in C# or Lua.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_BootStringTable : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new BootStringTable();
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
	static public int Exists_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=BootStringTable.Exists(a1);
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
	static public int Get_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=BootStringTable.Get(a1);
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
	static public int get__Dictionary(IntPtr l)
	{
		try
		{
			// The getter pushes the field itself, so Lua receives the current dictionary object.
			pushValue(l,BootStringTable._Dictionary);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set__Dictionary(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<System.String,System.String> v;
			// Slot 1 is the table being assigned into and slot 2 the new value; the assignment
			// replaces the whole dictionary rather than merging entries.
			checkType(l,2,out v);
			BootStringTable._Dictionary=v;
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
		getTypeTable(l,"BootStringTable");
		addMember(l,Exists_s);
		addMember(l,Get_s);
		// The false flag registers _Dictionary as a static field of the type table rather than a
		// per-instance property.
		addMember(l,"_Dictionary",get__Dictionary,set__Dictionary,false);
		createTypeMetatable(l,constructor, typeof(BootStringTable));
	}
}

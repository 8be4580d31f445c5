/*
 * Gives Lua read and write access to three float fields of a TweenVec1: value, from and to. Each
 * getter pushes the field of the object at stack slot 1 and returns 1. Each setter reads a number
 * from slot 2, assigns it and returns 0. reg binds each pair as an instance member and links the
 * metatable to Tween as its base type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_TweenVec1 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_value(IntPtr l)
	{
		try
		{
			// checkSelf takes the Lua object at slot 1, which is the receiver of the property
			// access. The cast throws if that object is another type, and the catch reports this
			// as a Lua error.
			TweenVec1 self=(TweenVec1)checkSelf(l);
			pushValue(l,self.value);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_value(IntPtr l)
	{
		try
		{
			TweenVec1 self=(TweenVec1)checkSelf(l);
			System.Single v;
			// Slot 2 holds the value assigned from Lua. A value that cannot be read as a float
			// stops the setter before the field is changed.
			checkType(l,2,out v);
			self.value=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_from(IntPtr l)
	{
		try
		{
			TweenVec1 self=(TweenVec1)checkSelf(l);
			pushValue(l,self.from);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_from(IntPtr l)
	{
		try
		{
			TweenVec1 self=(TweenVec1)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.from=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_to(IntPtr l)
	{
		try
		{
			TweenVec1 self=(TweenVec1)checkSelf(l);
			pushValue(l,self.to);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_to(IntPtr l)
	{
		try
		{
			TweenVec1 self=(TweenVec1)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.to=v;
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
		getTypeTable(l,"TweenVec1");
		addMember(l,"value",get_value,set_value,true);
		addMember(l,"from",get_from,set_from,true);
		addMember(l,"to",get_to,set_to,true);
		// With a null constructor, Lua cannot call TweenVec1 to create one. Tween is named as its
		// base type.
		createTypeMetatable(l,null, typeof(TweenVec1),typeof(Tween));
	}
}

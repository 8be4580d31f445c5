/*
 * Makes Base64Util callable from Lua through a constructor and four static conversions. Each
 * conversion reads one argument from Lua stack slot 1, calls the Base64Util method of the same
 * name, and pushes the result back as the single return value. An exception from any of them
 * becomes a Lua error carrying its text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_Base64Util : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new Base64Util();
			pushValue(l,ret);
			// Returning 1 tells Lua that one value, the new Base64Util, was pushed.
			return 1;
		}
		catch (Exception e)
		{
			// luaL_error raises a Lua error with the exception text, so the failure reaches the
			// script rather than unwinding a managed exception through native Lua frames; the
			// return after it only satisfies the compiler.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DecodeString_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=Base64Util.DecodeString(a1);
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
	static public int Decode_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=Base64Util.Decode(a1);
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
	static public int EncodeString_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=Base64Util.EncodeString(a1);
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
	static public int Encode_s(IntPtr l)
	{
		try
		{
			System.Byte[] a1;
			// Encode is the only one here that takes a byte array instead of a string, so slot 1
			// must convert to byte[].
			checkType(l,1,out a1);
			var ret=Base64Util.Encode(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"Base64Util");
		// addMember strips the _s suffix to form the Lua name, so DecodeString_s is called from a
		// script as Base64Util.DecodeString.
		addMember(l,DecodeString_s);
		addMember(l,Decode_s);
		addMember(l,EncodeString_s);
		addMember(l,Encode_s);
		createTypeMetatable(l,constructor, typeof(Base64Util));
	}
}

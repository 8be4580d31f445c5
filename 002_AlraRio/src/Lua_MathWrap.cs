/*
 * Exposes MathWrap to Lua. Apart from the constructor, every function is static. Each reads one or
 * two arguments from slot 1 onward, in the type the wrapper fixes (Double, Single, Int32, or a
 * string for Md5). It then calls the MathWrap method of the same name, pushes exactly one result
 * and returns 1. Failures during conversion or the call surface as Lua errors containing the
 * exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_MathWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new MathWrap();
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
	/// Reads nothing from the stack and pushes the single value GetValueF returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetValueF_s(IntPtr l)
	{
		try
		{
			var ret=MathWrap.GetValueF();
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
	/// Both operands are read as Double, so Lua integers and floats alike reach IntegerDivide as
	/// doubles. IntegerRemainder below reads its operands the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IntegerDivide_s(IntPtr l)
	{
		try
		{
			System.Double a1;
			checkType(l,1,out a1);
			System.Double a2;
			checkType(l,2,out a2);
			var ret=MathWrap.IntegerDivide(a1,a2);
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
	static public int IntegerRemainder_s(IntPtr l)
	{
		try
		{
			System.Double a1;
			checkType(l,1,out a1);
			System.Double a2;
			checkType(l,2,out a2);
			var ret=MathWrap.IntegerRemainder(a1,a2);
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
	static public int Md5_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=MathWrap.Md5(a1);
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
	/// RangeF and RangeI differ only in how slots 1 and 2 are read: Single for RangeF and Int32 for
	/// RangeI. A script picks one by the argument type it works in.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RangeF_s(IntPtr l)
	{
		try
		{
			System.Single a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			var ret=MathWrap.RangeF(a1,a2);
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
	static public int RangeI_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=MathWrap.RangeI(a1,a2);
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
	/// Takes a single Double from slot 1 and pushes the rounded result as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RoundToInteger_s(IntPtr l)
	{
		try
		{
			System.Double a1;
			checkType(l,1,out a1);
			var ret=MathWrap.RoundToInteger(a1);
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
	/// The bit helpers from here on read their operands as Int32. binaryNeg takes one operand, and
	/// the others take two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int binaryAnd_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=MathWrap.binaryAnd(a1,a2);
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
	static public int binaryExclusiveOR_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=MathWrap.binaryExclusiveOR(a1,a2);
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
	static public int binaryNeg_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=MathWrap.binaryNeg(a1);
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
	static public int binaryOr_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=MathWrap.binaryOr(a1,a2);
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
	/// Slot 1 holds the value and slot 2 the shift count, in that order. binaryShiftRight below
	/// uses the same layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int binaryShiftLeft_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=MathWrap.binaryShiftLeft(a1,a2);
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
	static public int binaryShiftRight_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=MathWrap.binaryShiftRight(a1,a2);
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
	/// Each _s name is registered as a static member of the MathWrap table, so Lua calls them on
	/// the type, as in MathWrap.RangeI(1, 5), without an instance. createTypeMetatable also
	/// attaches the constructor.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"MathWrap");
		addMember(l,GetValueF_s);
		addMember(l,IntegerDivide_s);
		addMember(l,IntegerRemainder_s);
		addMember(l,Md5_s);
		addMember(l,RangeF_s);
		addMember(l,RangeI_s);
		addMember(l,RoundToInteger_s);
		addMember(l,binaryAnd_s);
		addMember(l,binaryExclusiveOR_s);
		addMember(l,binaryNeg_s);
		addMember(l,binaryOr_s);
		addMember(l,binaryShiftLeft_s);
		addMember(l,binaryShiftRight_s);
		createTypeMetatable(l,constructor, typeof(MathWrap));
	}
}

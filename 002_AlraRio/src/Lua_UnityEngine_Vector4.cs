/*
 * Exposes UnityEngine.Vector4 to Lua through SLua. reg builds a type table, adds the static Dot_s,
 * the instance methods, the equality and subtraction operators and read-only properties, then
 * installs constructor. Each callback reads its arguments from the Lua stack, calls the Unity
 * member, pushes any result and returns how many values it pushed. Instance callbacks get the
 * vector through checkSelf. Any exception becomes a Lua error carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Vector4 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			System.Single a1;
			// Arguments start at slot 2 and slot 1 is left unread, because constructor is reached
			// by calling the type table; Vector4(1,2,3,4) in Lua gives a1=1 through a4=4.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			var ret=new UnityEngine.Vector4(a1,a2,a3,a4);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			// luaL_error raises a Lua error with the exception text; the 0 reports no results.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dot_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector4 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector4 a2;
			checkType(l,2,out a2);
			// Dot_s is static, so there is no self and both vectors come from slots 1 and 2;
			// (1,2,3,4)·(1,0,0,1) gives 1+4 = 5.
			var ret=UnityEngine.Vector4.Dot(a1,a2);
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
	static public int Equals(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// matchType checks both the count and the types of the arguments from slot 2 on. The
			// Vector4 overload must be tested before the System.Object one, since any value fits
			// Object, so a non-vector argument reaches Equals(object).
			if(matchType(l,argc,2,typeof(UnityEngine.Vector4)))
			{
				UnityEngine.Vector4 self=(UnityEngine.Vector4)checkSelf(l);
				UnityEngine.Vector4 a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Object)))
			{
				UnityEngine.Vector4 self=(UnityEngine.Vector4)checkSelf(l);
				System.Object a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
				pushValue(l,ret);
				return 1;
			}
			// Reached when the argument count fits neither shape.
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
	static public int GetHashCode(IntPtr l)
	{
		try
		{
			UnityEngine.Vector4 self=(UnityEngine.Vector4)checkSelf(l);
			var ret=self.GetHashCode();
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
	static public int ToString(IntPtr l)
	{
		try
		{
			UnityEngine.Vector4 self=(UnityEngine.Vector4)checkSelf(l);
			var ret=self.ToString();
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
	static public int op_Equality(IntPtr l)
	{
		try
		{
			UnityEngine.Vector4 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector4 a2;
			checkType(l,2,out a2);
			// Unity's == treats vectors with a tiny difference as equal, so this can give true
			// where Equals gives false.
			var ret=a1==(a2);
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
	static public int op_Subtraction(IntPtr l)
	{
		try
		{
			UnityEngine.Vector4 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector4 a2;
			checkType(l,2,out a2);
			// Component-wise: (5,5,5,5) - (1,2,3,4) gives (4,3,2,1).
			var ret=a1-(a2);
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
	static public int get_one(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Vector4.one);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sqrMagnitude(IntPtr l)
	{
		try
		{
			UnityEngine.Vector4 self=(UnityEngine.Vector4)checkSelf(l);
			// Sum of squared components with no square root; (1,2,2,0) gives 9.
			pushValue(l,self.sqrMagnitude);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_zero(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Vector4.zero);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_kEpsilon(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Vector4.kEpsilon);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_w(IntPtr l)
	{
		try
		{
			UnityEngine.Vector4 self=(UnityEngine.Vector4)checkSelf(l);
			pushValue(l,self.w);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_x(IntPtr l)
	{
		try
		{
			UnityEngine.Vector4 self=(UnityEngine.Vector4)checkSelf(l);
			pushValue(l,self.x);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_y(IntPtr l)
	{
		try
		{
			UnityEngine.Vector4 self=(UnityEngine.Vector4)checkSelf(l);
			pushValue(l,self.y);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_z(IntPtr l)
	{
		try
		{
			UnityEngine.Vector4 self=(UnityEngine.Vector4)checkSelf(l);
			pushValue(l,self.z);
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
		// Members go into the table getTypeTable opens; createTypeMetatable comes last and ties
		// constructor and the CLR type to it.
		getTypeTable(l,"UnityEngine.Vector4");
		addMember(l,Dot_s);
		addMember(l,Equals);
		addMember(l,GetHashCode);
		addMember(l,ToString);
		addMember(l,op_Equality);
		addMember(l,op_Subtraction);
		// The fourth argument is the setter, null in every row, so Lua can read but never assign
		// these. The last flag is false for the static values one, zero and kEpsilon and true for
		// per-vector ones such as x.
		addMember(l,"one",get_one,null,false);
		addMember(l,"sqrMagnitude",get_sqrMagnitude,null,true);
		addMember(l,"zero",get_zero,null,false);
		addMember(l,"kEpsilon",get_kEpsilon,null,false);
		addMember(l,"w",get_w,null,true);
		addMember(l,"x",get_x,null,true);
		addMember(l,"y",get_y,null,true);
		addMember(l,"z",get_z,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Vector4));
	}
}

/*
 * Makes UnityEngine.Vector2 usable from Lua via SLua: construction from two numbers, static
 * helpers, arithmetic operators and read-only properties. Instance members take self from index 1
 * with checkSelf and their arguments from index 2. Members ending in _s and the op_ members have
 * no self and read their operands from index 1. Each wrapper pushes at most one result, returns
 * that count, and converts any C# exception into a Lua error. reg registers them all and creates
 * the metatable with constructor.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Vector2 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// x and y are read from indexes 2 and 3, leaving index 1 to the first value the call
			// supplies.
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			var ret=new UnityEngine.Vector2(a1,a2);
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
	static public int Distance_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,2,out a2);
			// Euclidean distance: (0,0) to (3,4) gives 5.
			var ret=UnityEngine.Vector2.Distance(a1,a2);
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
			// The Vector2 overload is tried before the Object one because any value also fits
			// Object; the Object branch handles arguments that are not a Vector2.
			if(matchType(l,argc,2,typeof(UnityEngine.Vector2)))
			{
				UnityEngine.Vector2 self=(UnityEngine.Vector2)checkSelf(l);
				UnityEngine.Vector2 a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Object)))
			{
				UnityEngine.Vector2 self=(UnityEngine.Vector2)checkSelf(l);
				System.Object a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
				pushValue(l,ret);
				return 1;
			}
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
			UnityEngine.Vector2 self=(UnityEngine.Vector2)checkSelf(l);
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
	static public int LerpUnclamped_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			// t is not clamped: from (0,0) to (10,0) with t = 1.5 gives (15,0), and a negative t
			// extrapolates backwards.
			var ret=UnityEngine.Vector2.LerpUnclamped(a1,a2,a3);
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
	static public int Lerp_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			// Unity clamps t to the range 0 to 1 here, so the same call with t = 1.5 stops at
			// (10,0).
			var ret=UnityEngine.Vector2.Lerp(a1,a2,a3);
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
	static public int Normalize(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 self=(UnityEngine.Vector2)checkSelf(l);
			self.Normalize();
			return 0;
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
			UnityEngine.Vector2 self=(UnityEngine.Vector2)checkSelf(l);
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
	static public int op_Addition(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,2,out a2);
			// Operators have no self, and both operands come from indexes 1 and 2, so (1,2)+(3,4)
			// pushes (4,6).
			var ret=a1+(a2);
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
	static public int op_Division(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			// Only a vector divided by a number is bound: (2,4)/2 gives (1,2). A number divided by
			// a vector has no branch here.
			var ret=a1/(a2);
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
			UnityEngine.Vector2 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,2,out a2);
			// Unity's == treats vectors within a small tolerance as equal, while Equals above
			// compares the components exactly.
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
	static public int op_Multiply(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			// Only a vector times a number is bound for Vector2, unlike the Vector3 version, which
			// also accepts the number first.
			var ret=a1*(a2);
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
			UnityEngine.Vector2 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,2,out a2);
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
	static public int get_down(IntPtr l)
	{
		try
		{
			// Static getters skip checkSelf and push the Unity constant directly; down is (0,-1).
			pushValue(l,UnityEngine.Vector2.down);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_magnitude(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 self=(UnityEngine.Vector2)checkSelf(l);
			pushValue(l,self.magnitude);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_normalized(IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 self=(UnityEngine.Vector2)checkSelf(l);
			// normalized returns a new unit-length vector and leaves self unchanged; a vector too
			// short to normalize yields (0,0).
			pushValue(l,self.normalized);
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
			pushValue(l,UnityEngine.Vector2.one);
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
			UnityEngine.Vector2 self=(UnityEngine.Vector2)checkSelf(l);
			// Squared length without the square root: (3,4) gives 25, where magnitude gives 5.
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
			pushValue(l,UnityEngine.Vector2.zero);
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
			pushValue(l,UnityEngine.Vector2.kEpsilon);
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
			UnityEngine.Vector2 self=(UnityEngine.Vector2)checkSelf(l);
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
			UnityEngine.Vector2 self=(UnityEngine.Vector2)checkSelf(l);
			pushValue(l,self.y);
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
		getTypeTable(l,"UnityEngine.Vector2");
		addMember(l,Distance_s);
		addMember(l,Equals);
		addMember(l,GetHashCode);
		addMember(l,LerpUnclamped_s);
		addMember(l,Lerp_s);
		addMember(l,Normalize);
		addMember(l,ToString);
		addMember(l,op_Addition);
		addMember(l,op_Division);
		addMember(l,op_Equality);
		addMember(l,op_Multiply);
		addMember(l,op_Subtraction);
		// false marks down, one, zero and kEpsilon as static members whose getters read no self,
		// and true marks instance properties. Every setter slot is null, so no Vector2 field can
		// be written through these entries.
		addMember(l,"down",get_down,null,false);
		addMember(l,"magnitude",get_magnitude,null,true);
		addMember(l,"normalized",get_normalized,null,true);
		addMember(l,"one",get_one,null,false);
		addMember(l,"sqrMagnitude",get_sqrMagnitude,null,true);
		addMember(l,"zero",get_zero,null,false);
		addMember(l,"kEpsilon",get_kEpsilon,null,false);
		addMember(l,"x",get_x,null,true);
		addMember(l,"y",get_y,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Vector2));
	}
}

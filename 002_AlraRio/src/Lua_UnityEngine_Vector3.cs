/*
 * Binds UnityEngine.Vector3 for SLua so Lua code can build 3D vectors, call Unity's static vector
 * math, use the arithmetic operators, and read direction constants and components. The constructor
 * and op_Multiply choose an overload at run time by checking stack types with matchType, trying
 * the more specific signature first; the other wrappers read a fixed argument list. Static helpers
 * with the _s suffix and the operators read operands from index 1. Instance members take self from
 * index 1 and arguments from index 2. reg registers everything, marking constants as static and
 * components as instance properties, then creates the metatable with constructor.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Vector3 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Three numbers at indexes 2 to 4 are checked first; if that check fails, two numbers
			// select the two-argument overload.
			if(matchType(l,argc,2,typeof(System.Single),typeof(System.Single),typeof(System.Single)))
			{
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				System.Single a3;
				checkType(l,4,out a3);
				var ret=new UnityEngine.Vector3(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Single),typeof(System.Single)))
			{
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				// Unity's two-argument constructor sets z to 0, so (1,2) builds (1,2,0).
				var ret=new UnityEngine.Vector3(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			// Any other count or type of arguments reaches this error instead of producing a
			// default vector.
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
	static public int Cross_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// Cross product, perpendicular to both inputs: (1,0,0) × (0,1,0) gives (0,0,1), and
			// parallel inputs give (0,0,0).
			var ret=UnityEngine.Vector3.Cross(a1,a2);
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
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// Straight-line distance: (0,0,0) to (1,2,2) gives 3.
			var ret=UnityEngine.Vector3.Distance(a1,a2);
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
	static public int Dot_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// Dot product: (1,2,3)·(4,5,6) = 4+10+18 = 32; the result is 0 for perpendicular
			// vectors.
			var ret=UnityEngine.Vector3.Dot(a1,a2);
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
			// Vector3 is tried before Object because a Vector3 also fits Object; the Object branch
			// covers any other value.
			if(matchType(l,argc,2,typeof(UnityEngine.Vector3)))
			{
				UnityEngine.Vector3 self=(UnityEngine.Vector3)checkSelf(l);
				UnityEngine.Vector3 a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Object)))
			{
				UnityEngine.Vector3 self=(UnityEngine.Vector3)checkSelf(l);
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
			UnityEngine.Vector3 self=(UnityEngine.Vector3)checkSelf(l);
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
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			// No clamping: (0,0,0) to (10,0,0) at t = 2 gives (20,0,0).
			var ret=UnityEngine.Vector3.LerpUnclamped(a1,a2,a3);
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
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			// t is clamped to the range 0 to 1, so t = 2 gives (10,0,0) and t = -1 gives the start
			// point.
			var ret=UnityEngine.Vector3.Lerp(a1,a2,a3);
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
	static public int Max_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// Component-wise maximum: (1,5,3) and (4,2,6) give (4,5,6); Min_s below gives (1,2,3)
			// for the same pair.
			var ret=UnityEngine.Vector3.Max(a1,a2);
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
	static public int Min_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			var ret=UnityEngine.Vector3.Min(a1,a2);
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
	static public int Normalize_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			// Static form that returns a unit-length copy of its argument; a vector too small to
			// normalize comes back as zero.
			var ret=UnityEngine.Vector3.Normalize(a1);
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
	static public int Scale_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// Multiplies component by component: (1,2,3) scaled by (2,2,2) gives (2,4,6).
			var ret=UnityEngine.Vector3.Scale(a1,a2);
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
			UnityEngine.Vector3 self=(UnityEngine.Vector3)checkSelf(l);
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
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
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
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			// Only a vector divided by a number is bound: (2,4,6)/2 gives (1,2,3).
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
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// Unity's == accepts vectors within a small tolerance as equal, while Equals above
			// compares exactly.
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
			// Operators have no self, so matchType starts at index 1 here rather than 2.
			int argc=LuaDLL.lua_gettop(l);
			// Vector-first is tested before number-first. Both forms give the same product, so v*2
			// and 2*v on (1,2,3) each push (2,4,6).
			if(matchType(l,argc,1,typeof(UnityEngine.Vector3),typeof(System.Single)))
			{
				UnityEngine.Vector3 a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				var ret=a1*(a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.Single),typeof(UnityEngine.Vector3)))
			{
				System.Single a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				var ret=a1*(a2);
				pushValue(l,ret);
				return 1;
			}
			// Two vectors match neither branch and end here; use Scale_s, Dot_s or Cross_s for
			// vector-by-vector products.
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
	static public int op_Subtraction(IntPtr l)
	{
		try
		{
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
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
	static public int get_back(IntPtr l)
	{
		try
		{
			// Direction constants have no self and push Unity's fixed vectors; back is (0,0,-1)
			// and forward is (0,0,1).
			pushValue(l,UnityEngine.Vector3.back);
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
			pushValue(l,UnityEngine.Vector3.down);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_forward(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Vector3.forward);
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
			UnityEngine.Vector3 self=(UnityEngine.Vector3)checkSelf(l);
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
			UnityEngine.Vector3 self=(UnityEngine.Vector3)checkSelf(l);
			// normalized leaves self unchanged and pushes the unit-length result.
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
			pushValue(l,UnityEngine.Vector3.one);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_right(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Vector3.right);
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
			UnityEngine.Vector3 self=(UnityEngine.Vector3)checkSelf(l);
			// Squared length skips the square root: (1,2,2) gives 9, where magnitude gives 3.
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
	static public int get_up(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Vector3.up);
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
			pushValue(l,UnityEngine.Vector3.zero);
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
			pushValue(l,UnityEngine.Vector3.kEpsilon);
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
			UnityEngine.Vector3 self=(UnityEngine.Vector3)checkSelf(l);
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
			UnityEngine.Vector3 self=(UnityEngine.Vector3)checkSelf(l);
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
			UnityEngine.Vector3 self=(UnityEngine.Vector3)checkSelf(l);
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
		getTypeTable(l,"UnityEngine.Vector3");
		addMember(l,Cross_s);
		addMember(l,Distance_s);
		addMember(l,Dot_s);
		addMember(l,Equals);
		addMember(l,GetHashCode);
		addMember(l,LerpUnclamped_s);
		addMember(l,Lerp_s);
		addMember(l,Max_s);
		addMember(l,Min_s);
		addMember(l,Normalize_s);
		addMember(l,Scale_s);
		addMember(l,ToString);
		addMember(l,op_Addition);
		addMember(l,op_Division);
		addMember(l,op_Equality);
		addMember(l,op_Multiply);
		addMember(l,op_Subtraction);
		// The false flag goes with getters that never call checkSelf. The true flag goes with x,
		// y, z, magnitude, normalized and sqrMagnitude, which read self. None of these entries
		// passes a setter.
		addMember(l,"back",get_back,null,false);
		addMember(l,"down",get_down,null,false);
		addMember(l,"forward",get_forward,null,false);
		addMember(l,"magnitude",get_magnitude,null,true);
		addMember(l,"normalized",get_normalized,null,true);
		addMember(l,"one",get_one,null,false);
		addMember(l,"right",get_right,null,false);
		addMember(l,"sqrMagnitude",get_sqrMagnitude,null,true);
		addMember(l,"up",get_up,null,false);
		addMember(l,"zero",get_zero,null,false);
		addMember(l,"kEpsilon",get_kEpsilon,null,false);
		addMember(l,"x",get_x,null,true);
		addMember(l,"y",get_y,null,true);
		addMember(l,"z",get_z,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Vector3));
	}
}

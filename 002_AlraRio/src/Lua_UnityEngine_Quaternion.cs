/*
 * Exposes UnityEngine.Quaternion to Lua. reg registers static helpers, instance members, the *
 * operator and getter-only properties. Several wrappers choose an overload by testing argument
 * types with matchType in a fixed order, so the first form that fits wins. The _s wrappers read
 * arguments from position 1, and instance wrappers read self through checkSelf and their arguments
 * from position 2. Every failure is raised as a Lua error with the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Quaternion : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			System.Single a1;
			// The arguments start at stack position 2, so position 1 is not read. The four floats
			// become the x, y, z and w components in that order, stored as given without
			// normalizing.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			var ret=new UnityEngine.Quaternion(a1,a2,a3,a4);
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
	static public int AngleAxis_s(IntPtr l)
	{
		try
		{
			System.Single a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// The angle is in degrees around the given axis, so AngleAxis(90, (0,1,0)) is a
			// 90-degree turn about y.
			var ret=UnityEngine.Quaternion.AngleAxis(a1,a2);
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
			UnityEngine.Quaternion a1;
			checkType(l,1,out a1);
			UnityEngine.Quaternion a2;
			checkType(l,2,out a2);
			// For unit quaternions the result is the cosine of half the angle between the
			// rotations, giving 1 when they are identical and 0 when they are 180 degrees apart.
			var ret=UnityEngine.Quaternion.Dot(a1,a2);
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
			// matchType starts at position 2 because position 1 holds self. The Quaternion
			// overload is tested before the System.Object one, so a Quaternion argument gets the
			// typed comparison.
			if(matchType(l,argc,2,typeof(UnityEngine.Quaternion)))
			{
				UnityEngine.Quaternion self=(UnityEngine.Quaternion)checkSelf(l);
				UnityEngine.Quaternion a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Object)))
			{
				UnityEngine.Quaternion self=(UnityEngine.Quaternion)checkSelf(l);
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
	static public int Euler_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Three floats are tried before a single Vector3. Both forms are Euler angles in
			// degrees, which Unity applies about z, then x, then y, so Euler(0, 90, 0) is a
			// 90-degree turn about y.
			if(matchType(l,argc,1,typeof(System.Single),typeof(System.Single),typeof(System.Single)))
			{
				System.Single a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				System.Single a3;
				checkType(l,3,out a3);
				var ret=UnityEngine.Quaternion.Euler(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.Vector3)))
			{
				UnityEngine.Vector3 a1;
				checkType(l,1,out a1);
				var ret=UnityEngine.Quaternion.Euler(a1);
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
	static public int FromToRotation_s(IntPtr l)
	{
		try
		{
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			// Returns the rotation that carries direction a1 onto a2, so (1,0,0) to (0,1,0) gives
			// 90 degrees about z.
			var ret=UnityEngine.Quaternion.FromToRotation(a1,a2);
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
	static public int GetHashCode(IntPtr l)
	{
		try
		{
			UnityEngine.Quaternion self=(UnityEngine.Quaternion)checkSelf(l);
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
	static public int Inverse_s(IntPtr l)
	{
		try
		{
			UnityEngine.Quaternion a1;
			checkType(l,1,out a1);
			// For a unit quaternion the inverse undoes the rotation, so q * Inverse(q) is the
			// identity.
			var ret=UnityEngine.Quaternion.Inverse(a1);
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
	static public int LookRotation_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The two-vector form passes an explicit up direction, and the one-vector form lets
			// Unity use world up. In both forms the result points its z axis along a1.
			if(matchType(l,argc,1,typeof(UnityEngine.Vector3),typeof(UnityEngine.Vector3)))
			{
				UnityEngine.Vector3 a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				var ret=UnityEngine.Quaternion.LookRotation(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.Vector3)))
			{
				UnityEngine.Vector3 a1;
				checkType(l,1,out a1);
				var ret=UnityEngine.Quaternion.LookRotation(a1);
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
	static public int Normalize_s(IntPtr l)
	{
		try
		{
			UnityEngine.Quaternion a1;
			checkType(l,1,out a1);
			// Returns a copy scaled to length 1, so components (0,0,0,2) become (0,0,0,1).
			var ret=UnityEngine.Quaternion.Normalize(a1);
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
			UnityEngine.Quaternion self=(UnityEngine.Quaternion)checkSelf(l);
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
	static public int op_Multiply(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Quaternion times Quaternion is tested first and composes the rotations, applying a2
			// and then a1, so order matters. Quaternion times Vector3 rotates the vector, so
			// Euler(0,90,0) * (0,0,1) gives about (1,0,0).
			if(matchType(l,argc,1,typeof(UnityEngine.Quaternion),typeof(UnityEngine.Quaternion)))
			{
				UnityEngine.Quaternion a1;
				checkType(l,1,out a1);
				UnityEngine.Quaternion a2;
				checkType(l,2,out a2);
				var ret=a1*(a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.Quaternion),typeof(UnityEngine.Vector3)))
			{
				UnityEngine.Quaternion a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				var ret=a1*(a2);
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
	static public int get_eulerAngles(IntPtr l)
	{
		try
		{
			UnityEngine.Quaternion self=(UnityEngine.Quaternion)checkSelf(l);
			// Unity computes eulerAngles from the components on each read, in degrees from 0 up to
			// 360.
			pushValue(l,self.eulerAngles);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_identity(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Quaternion.identity);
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
			pushValue(l,UnityEngine.Quaternion.kEpsilon);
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
			UnityEngine.Quaternion self=(UnityEngine.Quaternion)checkSelf(l);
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
			UnityEngine.Quaternion self=(UnityEngine.Quaternion)checkSelf(l);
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
			UnityEngine.Quaternion self=(UnityEngine.Quaternion)checkSelf(l);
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
			UnityEngine.Quaternion self=(UnityEngine.Quaternion)checkSelf(l);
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
		getTypeTable(l,"UnityEngine.Quaternion");
		addMember(l,AngleAxis_s);
		addMember(l,Dot_s);
		addMember(l,Equals);
		addMember(l,Euler_s);
		addMember(l,FromToRotation_s);
		addMember(l,GetHashCode);
		addMember(l,Inverse_s);
		addMember(l,LookRotation_s);
		addMember(l,Normalize_s);
		addMember(l,ToString);
		addMember(l,op_Multiply);
		// These properties have null setters. The component and eulerAngles getters pass true
		// because they use checkSelf, while identity and kEpsilon pass false because they read
		// static members.
		addMember(l,"eulerAngles",get_eulerAngles,null,true);
		addMember(l,"identity",get_identity,null,false);
		addMember(l,"kEpsilon",get_kEpsilon,null,false);
		addMember(l,"w",get_w,null,true);
		addMember(l,"x",get_x,null,true);
		addMember(l,"y",get_y,null,true);
		addMember(l,"z",get_z,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Quaternion));
	}
}

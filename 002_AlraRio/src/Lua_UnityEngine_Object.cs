/*
 * Exposes UnityEngine.Object to Lua through SLua. reg fills the "UnityEngine.Object" type table
 * with every wrapper and then calls createTypeMetatable with the constructor. Each wrapper reads
 * its arguments off the Lua stack, calls the Unity member, pushes any result and returns the
 * number of values pushed. Wrappers ending in _s call static Unity methods and read arguments from
 * stack position 1. The others take the instance from checkSelf and read their arguments from
 * position 2. Any exception is raised as a Lua error carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Object : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.Object();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			// e.ToString() carries the exception type, message and stack trace into the Lua error,
			// and returning 0 reports that no values were pushed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DestroyImmediate_s(IntPtr l)
	{
		try
		{
			// argc is the stack size that matchType uses to choose an overload. The (Object,
			// Boolean) form is tested first; in Unity that flag allows destroying assets, not only
			// scene instances.
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(UnityEngine.Object),typeof(System.Boolean)))
			{
				UnityEngine.Object a1;
				checkType(l,1,out a1);
				System.Boolean a2;
				checkType(l,2,out a2);
				UnityEngine.Object.DestroyImmediate(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.Object)))
			{
				UnityEngine.Object a1;
				checkType(l,1,out a1);
				UnityEngine.Object.DestroyImmediate(a1);
				return 0;
			}
			// Reached when the arguments fit neither form, for example when a string is passed as
			// the first argument.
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
	static public int Destroy_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The float form delays destruction by that many seconds, so (obj, 2.5) destroys obj
			// 2.5 seconds later. The one-argument form has no delay.
			if(matchType(l,argc,1,typeof(UnityEngine.Object),typeof(System.Single)))
			{
				UnityEngine.Object a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				UnityEngine.Object.Destroy(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.Object)))
			{
				UnityEngine.Object a1;
				checkType(l,1,out a1);
				UnityEngine.Object.Destroy(a1);
				return 0;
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
	static public int DontDestroyOnLoad_s(IntPtr l)
	{
		try
		{
			UnityEngine.Object a1;
			checkType(l,1,out a1);
			// Keeps the object alive when a new scene is loaded.
			UnityEngine.Object.DontDestroyOnLoad(a1);
			return 0;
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
			// self comes from checkSelf and is compared with whatever value sits at position 2,
			// read as System.Object.
			UnityEngine.Object self=(UnityEngine.Object)checkSelf(l);
			System.Object a1;
			checkType(l,2,out a1);
			var ret=self.Equals(a1);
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
	static public int FindObjectOfType_s(IntPtr l)
	{
		try
		{
			System.Type a1;
			checkType(l,1,out a1);
			// a1 is a System.Type, and the result is the first active loaded object of that type,
			// or null when none is found.
			var ret=UnityEngine.Object.FindObjectOfType(a1);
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
			UnityEngine.Object self=(UnityEngine.Object)checkSelf(l);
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
	static public int GetInstanceID(IntPtr l)
	{
		try
		{
			UnityEngine.Object self=(UnityEngine.Object)checkSelf(l);
			var ret=self.GetInstanceID();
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
	static public int Instantiate_s(IntPtr l)
	{
		try
		{
			UnityEngine.Object a1;
			checkType(l,1,out a1);
			// Pushes the clone made by Instantiate, not the original.
			var ret=UnityEngine.Object.Instantiate(a1);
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
			UnityEngine.Object self=(UnityEngine.Object)checkSelf(l);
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
			UnityEngine.Object a1;
			checkType(l,1,out a1);
			UnityEngine.Object a2;
			checkType(l,2,out a2);
			// Uses UnityEngine.Object's own == operator rather than reference equality, and
			// Unity's version reports a destroyed object as equal to null.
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
	static public int get_hideFlags(IntPtr l)
	{
		try
		{
			UnityEngine.Object self=(UnityEngine.Object)checkSelf(l);
			// hideFlags reaches Lua as its integer value, and set_hideFlags reads it back with
			// checkEnum, so scripts work with the numeric form of HideFlags.
			pushEnum(l,(int)self.hideFlags);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hideFlags(IntPtr l)
	{
		try
		{
			UnityEngine.Object self=(UnityEngine.Object)checkSelf(l);
			UnityEngine.HideFlags v;
			checkEnum(l,2,out v);
			self.hideFlags=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_name(IntPtr l)
	{
		try
		{
			UnityEngine.Object self=(UnityEngine.Object)checkSelf(l);
			pushValue(l,self.name);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_name(IntPtr l)
	{
		try
		{
			UnityEngine.Object self=(UnityEngine.Object)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.name=v;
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
		getTypeTable(l,"UnityEngine.Object");
		addMember(l,DestroyImmediate_s);
		addMember(l,Destroy_s);
		addMember(l,DontDestroyOnLoad_s);
		addMember(l,Equals);
		addMember(l,FindObjectOfType_s);
		addMember(l,GetHashCode);
		addMember(l,GetInstanceID);
		addMember(l,Instantiate_s);
		addMember(l,ToString);
		addMember(l,op_Equality);
		// The final true registers hideFlags and name as instance properties, matching getters
		// that call checkSelf. Static properties, such as Physics.queriesHitTriggers, pass false.
		addMember(l,"hideFlags",get_hideFlags,set_hideFlags,true);
		addMember(l,"name",get_name,set_name,true);
		// Comes after getTypeTable and every addMember, the same order each reg here follows.
		createTypeMetatable(l,constructor, typeof(UnityEngine.Object));
	}
}

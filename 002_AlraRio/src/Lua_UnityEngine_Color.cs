/*
 * Exposes UnityEngine.Color to Lua through static callbacks that read arguments off the Lua stack
 * at l, call the matching Color member and push the result back. Instance callbacks take the color
 * from index 1 through checkSelf and their arguments from index 2 on. LerpUnclamped_s and
 * op_Equality read every operand by position instead. Each callback returns how many values it
 * pushed, and a thrown exception becomes a Lua error carrying the exception text. reg binds the
 * callbacks under their Lua names and builds the type's metatable.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Color : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Overloads are tried in order: four floats from index 2 give r, g, b and a, while
			// three floats give r, g and b, and Color's three-argument constructor then sets alpha
			// to 1. For example, Color(1, 0.5, 0) yields (1, 0.5, 0, 1).
			if(matchType(l,argc,2,typeof(System.Single),typeof(System.Single),typeof(System.Single),typeof(System.Single)))
			{
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				System.Single a3;
				checkType(l,4,out a3);
				System.Single a4;
				checkType(l,5,out a4);
				var ret=new UnityEngine.Color(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Single),typeof(System.Single),typeof(System.Single)))
			{
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				System.Single a3;
				checkType(l,4,out a3);
				var ret=new UnityEngine.Color(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			// Reached when both type tests fail, for example with only two floats.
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
	static public int Equals(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The Color overload is tested before the Object one, so a Color argument is compared
			// by the typed Equals, and anything the first test rejects falls to the Object branch.
			if(matchType(l,argc,2,typeof(UnityEngine.Color)))
			{
				UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
				UnityEngine.Color a1;
				checkType(l,2,out a1);
				var ret=self.Equals(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Object)))
			{
				UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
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
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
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
	/// <summary>
	/// Static, with no self: the two colors and t come from indices 1, 2 and 3. t is not clamped,
	/// so LerpUnclamped(black, white, 2) gives r = 0 + (1 - 0) * 2 = 2 and a = 1, that is (2, 2, 2,
	/// 1).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LerpUnclamped_s(IntPtr l)
	{
		try
		{
			UnityEngine.Color a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			var ret=UnityEngine.Color.LerpUnclamped(a1,a2,a3);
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
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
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
	/// <summary>
	/// Both colors are taken from indices 1 and 2 rather than through checkSelf, so each operand is
	/// read the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int op_Equality(IntPtr l)
	{
		try
		{
			UnityEngine.Color a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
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
	/// <summary>
	/// The four static color getters need no self and push the named Color constant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_black(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.black);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clear(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.clear);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_grey(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.grey);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_white(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Color.white);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_a(IntPtr l)
	{
		try
		{
			// Color is a struct, so casting the boxed self yields a copy. The channel getters only
			// read it, and reg gives them no setters, so r, g, b and a are read-only from Lua.
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
			pushValue(l,self.a);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_b(IntPtr l)
	{
		try
		{
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
			pushValue(l,self.b);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_g(IntPtr l)
	{
		try
		{
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
			pushValue(l,self.g);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_r(IntPtr l)
	{
		try
		{
			UnityEngine.Color self=(UnityEngine.Color)checkSelf(l);
			pushValue(l,self.r);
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
		// Properties pass a null setter, so none of them can be assigned from Lua. Their last flag
		// is false for the static colors and true for the per-instance channels.
		getTypeTable(l,"UnityEngine.Color");
		addMember(l,Equals);
		addMember(l,GetHashCode);
		addMember(l,LerpUnclamped_s);
		addMember(l,ToString);
		addMember(l,op_Equality);
		addMember(l,"black",get_black,null,false);
		addMember(l,"clear",get_clear,null,false);
		addMember(l,"grey",get_grey,null,false);
		addMember(l,"white",get_white,null,false);
		addMember(l,"a",get_a,null,true);
		addMember(l,"b",get_b,null,true);
		addMember(l,"g",get_g,null,true);
		addMember(l,"r",get_r,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Color));
	}
}

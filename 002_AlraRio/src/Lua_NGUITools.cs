/*
 * Binds static NGUITools helpers into a Lua type table, so scripts can add, destroy, activate and
 * relayer GameObjects and read the screen size. Each callback reads its arguments from Lua stack
 * positions 1 upward, calls NGUITools, pushes any result and returns how many values it pushed.
 * AddChild and SetActive are overloaded in C#, so their callbacks pick an overload by testing
 * argument patterns in a fixed order. A C# exception becomes a Lua error carrying the exception
 * text, so it does not escape into native Lua code.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_NGUITools : LuaObject
{
	/// <summary>
	/// The attribute lets native Lua call this static method through a delegate under ahead-of-time
	/// compilation. Overloads are tried in order: (go, true) takes the first branch, (go, otherGo)
	/// the second, and (go) alone the third.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddChild_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// matchType checks both the argument count and the type at each position from stack
			// index 1, so the two-argument patterns are separated from the one-argument one.
			if(matchType(l,argc,1,typeof(UnityEngine.GameObject),typeof(System.Boolean)))
			{
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				System.Boolean a2;
				checkType(l,2,out a2);
				var ret=NGUITools.AddChild(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.GameObject),typeof(UnityEngine.GameObject)))
			{
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				UnityEngine.GameObject a2;
				checkType(l,2,out a2);
				var ret=NGUITools.AddChild(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.GameObject)))
			{
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				var ret=NGUITools.AddChild(a1);
				pushValue(l,ret);
				return 1;
			}
			// This is reached when no pattern fits, for example when a number is passed first or
			// three arguments are given.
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
	static public int CalculateRaycastDepth_s(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			var ret=NGUITools.CalculateRaycastDepth(a1);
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
	static public int DestroyImmediate_s(IntPtr l)
	{
		try
		{
			// The argument is read as a UnityEngine.Object, so components are accepted as well as
			// GameObjects.
			UnityEngine.Object a1;
			checkType(l,1,out a1);
			NGUITools.DestroyImmediate(a1);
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
			UnityEngine.Object a1;
			checkType(l,1,out a1);
			// This differs from DestroyImmediate_s only in which NGUITools method it calls;
			// neither pushes a result.
			NGUITools.Destroy(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FindCameraForLayer_s(IntPtr l)
	{
		try
		{
			// The layer index arrives as a Lua number and is read as an Int32.
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=NGUITools.FindCameraForLayer(a1);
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
	static public int MarkParentAsChanged_s(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			NGUITools.MarkParentAsChanged(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetActive_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The three-argument pattern is tested first. A call with (go, false) fails it on
			// count, so only the second branch matches.
			if(matchType(l,argc,1,typeof(UnityEngine.GameObject),typeof(System.Boolean),typeof(System.Boolean)))
			{
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				System.Boolean a2;
				checkType(l,2,out a2);
				System.Boolean a3;
				checkType(l,3,out a3);
				NGUITools.SetActive(a1,a2,a3);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(UnityEngine.GameObject),typeof(System.Boolean)))
			{
				UnityEngine.GameObject a1;
				checkType(l,1,out a1);
				System.Boolean a2;
				checkType(l,2,out a2);
				NGUITools.SetActive(a1,a2);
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
	static public int SetLayer_s(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			NGUITools.SetLayer(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_screenSize(IntPtr l)
	{
		try
		{
			// This is a getter only: reg registers screenSize with a null setter.
			pushValue(l,NGUITools.screenSize);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// reg runs against a live Lua state. It fills the NGUITools type table with the static
	/// callbacks. The null constructor then passed to createTypeMetatable gives scripts no way to
	/// create an instance.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"NGUITools");
		addMember(l,AddChild_s);
		addMember(l,CalculateRaycastDepth_s);
		addMember(l,DestroyImmediate_s);
		addMember(l,Destroy_s);
		addMember(l,FindCameraForLayer_s);
		addMember(l,MarkParentAsChanged_s);
		addMember(l,SetActive_s);
		addMember(l,SetLayer_s);
		// This registers screenSize as a property with get_screenSize as its getter, no setter,
		// and false marking it as static rather than per instance.
		addMember(l,"screenSize",get_screenSize,null,false);
		createTypeMetatable(l,null, typeof(NGUITools));
	}
}

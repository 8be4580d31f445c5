/*
 * Exposes the static UIControlWrap API to Lua through SLua. Each public static method is a
 * Lua-callable C function: it reads its arguments from the Lua stack by position, calls the
 * matching UIControlWrap method, pushes any result and returns how many values it pushed. reg
 * builds the UIControlWrap type table in a Lua state and adds every wrapper to it, so it must run
 * before Lua code can reach any of them. Most wrappers come in pairs: the name ending in N reads a
 * string in argument slot 2, where its partner reads an int. Each wrapper catches any exception
 * and reports it to Lua as a Lua error.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from SLua.LuaObject, whose stack helpers (checkType, pushValue, matchType) and
/// registration helpers (getTypeTable, addMember, createTypeMetatable) are called unqualified
/// throughout. The class holds no fields, so each wrapper's behaviour depends only on its Lua
/// arguments and on UIControlWrap.
/// </summary>
public class Lua_UIControlWrap : SLua.LuaObject {
	
	/// <summary>
	/// Empty instance constructor. Every wrapper below is static and reachable without an instance,
	/// and reg passes null where a constructor function would go.
	/// </summary>
	public Lua_UIControlWrap() {
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback of delegate type LuaCSFunction.
	/// Ahead-of-time compiled Mono and IL2CPP builds need this before a static method can be handed
	/// to native Lua, and every wrapper here carries it for that reason. Unlike the others, this
	/// wrapper passes the Lua state pointer itself on. GetRootSize therefore pushes its own
	/// results, and its int return is taken as the count of values it pushed, as the Lua C function
	/// convention requires.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetRootSize_s(IntPtr l) {
		try {
			
				// No checkType calls come first, so any argument reading is left to GetRootSize,
				// which receives the same stack.
				int ret = UIControlWrap.GetRootSize(l);
				return ret;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error whose message is the whole Exception.ToString text:
			// type, message and stack trace. A Lua caller using pcall receives that text. The
			// return after it only gives this C# path a value.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads no Lua arguments and pushes nothing, so the Lua call returns no values; its only
	/// effect is whatever RecalcRootSize changes inside UIControlWrap.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int RecalcRootSize_s(IntPtr l) {
		try {
			
				UIControlWrap.RecalcRootSize();
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Takes no arguments and returns one Vector2. pushValue converts it to the Lua-side value SLua
	/// uses for that type, and returning 1 tells Lua to take exactly that one value from the top of
	/// the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetRootManualSize_s(IntPtr l) {
		try {
			
				Vector2 o=UIControlWrap.GetRootManualSize();
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Same shape as GetRootManualSize_s, but the pushed result is a Vector3. GetRootScale is
	/// called with no arguments, so any arguments a Lua caller supplies are never read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetRootScale_s(IntPtr l) {
		try {
			
				Vector3 o=UIControlWrap.GetRootScale();
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Argument slots are 1-based. Slots 1 and 2 are read as ints and slot 3 as a string, and they
	/// reach SetGameObjectName in that order. If reading any slot fails, SetGameObjectName is never
	/// reached and Lua sees an error instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetGameObjectName_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetGameObjectName(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads an int, a string in slot 2 and a bool in slot 3. SetActive_s below differs only in
	/// reading slot 2 as an int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetActiveN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetActiveN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and bool from slots 1 to 3 and returns 0, so the Lua expression evaluates to
	/// no values at all.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetActive_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetActive(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads an int and a string, then pushes the bool from IsActiveN, so Lua receives true or
	/// false as its single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsActiveN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
			
				// The result is pushed only after both reads succeed. A failed read skips the call
				// and pushes nothing.
				bool ret=UIControlWrap.IsActiveN(a1,a2);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Int-keyed partner of IsActiveN_s: slots 1 and 2 are both ints, and one bool is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsActive_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				bool ret=UIControlWrap.IsActive(a1,a2);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Chooses between two C# overloads of CreateGameObject at call time, because a Lua call
	/// carries no static types. lua_gettop gives the number of arguments on the stack. matchType
	/// gets that count plus a starting slot of 1 and tests the slots against each candidate type
	/// list in turn. A call such as (3, "A", "B") fits the first list. Either branch pushes the int
	/// that its overload returns as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CreateGameObject_s(IntPtr l) {
		try {
				int argc = LuaInterface.LuaDLL.lua_gettop(l);
				// The (int, string, string) list is tried first. Any argument set that passes both
				// lists' checks therefore always goes to this overload.
				if(matchType(l,argc,1,typeof(int),typeof(string),typeof(string))){
					int a1;
					checkType(l,1,out a1);
					string a2;
					checkType(l,2,out a2);
					string a3;
					checkType(l,3,out a3);
					int ret=UIControlWrap.CreateGameObject(a1,a2,a3);
					pushValue(l,ret);
					return 1;
				}
				else if(matchType(l,argc,1,typeof(int),typeof(int),typeof(string))){
					int a1;
					checkType(l,1,out a1);
					int a2;
					checkType(l,2,out a2);
					string a3;
					checkType(l,3,out a3);
					int ret=UIControlWrap.CreateGameObject(a1,a2,a3);
					pushValue(l,ret);
					return 1;
				}
				// Reached when the arguments fit neither type list. It raises a Lua error with
				// this fixed message and calls neither overload.
				LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Two int arguments and no results, so a Lua caller can observe only the side effect inside
	/// UIControlWrap.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int DestoryChildren_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.DestoryChildren(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Two ints in, one int out: the value GetParent returns is pushed as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetParent_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				int ret=UIControlWrap.GetParent(a1,a2);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Two ints and no results. DestroyGameObjectLater_s and CoroutineDestoryGameObjectLater_s take
	/// the same two ints plus a float and a Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int DestroyGameObject_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.DestroyGameObject(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Slot 3 is read as a float and slot 4 as an SLua.LuaFunction, the C# wrapper SLua uses for a
	/// Lua function value. Both go to DestroyGameObjectLater after the two ints, and nothing is
	/// pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int DestroyGameObjectLater_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				SLua.LuaFunction a4;
				checkType(l,4,out a4);
			
				UIControlWrap.DestroyGameObjectLater(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Takes the same four arguments as DestroyGameObjectLater_s. The difference is that it pushes
	/// the System.Collections.IEnumerator that UIControlWrap returns as one value, instead of
	/// returning nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CoroutineDestoryGameObjectLater_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				SLua.LuaFunction a4;
				checkType(l,4,out a4);
				System.Collections.IEnumerator ret=UIControlWrap.CoroutineDestoryGameObjectLater(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads three ints from slots 1 to 3 and pushes the int that SetParent returns as the single
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetParent_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
			
				int ret=UIControlWrap.SetParent(a1,a2,a3);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads only two ints, one fewer than SetParent_s, and pushes nothing back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetParentFromAnotherWindow_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.SetParentFromAnotherWindow(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads an int and a string, then pushes the Vector3 from GetWorldPosistionN as the one
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetWorldPosistionN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
			
				Vector3 o=UIControlWrap.GetWorldPosistionN(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Int-keyed form of GetWorldPosistionN_s: two ints in, one Vector3 out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetWorldPosistion_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				Vector3 o=UIControlWrap.GetWorldPosistion(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Same argument types as GetWorldPosistionN_s, int then string, but calls GetPositionN. It
	/// also pushes one Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetPositionN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
			
				Vector3 o=UIControlWrap.GetPositionN(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Two ints in, one Vector3 out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetPosition_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				Vector3 o=UIControlWrap.GetPosition(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Forwards four ints from slots 1 to 4 unchanged and returns no values. TransformUnBind_s
	/// takes two ints.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int TransformBinder_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
			
				UIControlWrap.TransformBinder(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Adds a Vector3 in slot 5 to the four ints of TransformBinder_s. checkType builds it from
	/// whatever Lua value sits in that slot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int TransformBinder2_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
				Vector3 a5;
				checkType(l,5,out a5);
			
				UIControlWrap.TransformBinder2(a1,a2,a3,a4,a5);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Seven arguments: four ints, then two Vector2 values in slots 5 and 6 and a Vector3 in slot
	/// 7, passed on in that order. Slots 5 and 6 share a type, so swapping them in a Lua call swaps
	/// them in the C# call with no error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int TransformBinder3_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				int a4;
				checkType(l,4,out a4);
				Vector2 a5;
				checkType(l,5,out a5);
				Vector2 a6;
				checkType(l,6,out a6);
				Vector3 a7;
				checkType(l,7,out a7);
			
				UIControlWrap.TransformBinder3(a1,a2,a3,a4,a5,a6,a7);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Two ints and no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int TransformUnBind_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.TransformUnBind(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads an int, a string in slot 2 and a Vector3 in slot 3, and pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetWorldPositionN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetWorldPositionN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Int-keyed form of SetWorldPositionN_s. The Vector3 in slot 3 is passed straight to
	/// SetWorldPosition.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetWorldPosition_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetWorldPosition(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Takes two plain floats in slots 3 and 4 instead of a Vector3, so only two numbers cross from
	/// Lua. Any other coordinate is left to UIControlWrap.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetWorldPositionXYN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
			
				UIControlWrap.SetWorldPositionXYN(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Int-keyed form of SetWorldPositionXYN_s: int, int, float, float, and no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetWorldPositionXY_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
			
				UIControlWrap.SetWorldPositionXY(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, string and Vector3, then pushes the Vector3 that WorldToLocalVectorN returns as
	/// the single value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int WorldToLocalVectorN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
				Vector3 ret=UIControlWrap.WorldToLocalVectorN(a1,a2,a3);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Same as WorldToLocalVectorN_s, except slot 2 is read as an int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int WorldToLocalVector_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
				Vector3 ret=UIControlWrap.WorldToLocalVector(a1,a2,a3);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, string and Vector3, and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetPositionN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetPositionN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and Vector3, and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetPosition_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetPosition(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Slot 3 is read as an int and slot 4 as a float, after the int and string of slots 1 and 2,
	/// so the Lua caller passes one number for each.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetPositionIndexN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
			
				UIControlWrap.SetPositionIndexN(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Four arguments, int, int, int and float, and no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetPositionIndex_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
			
				UIControlWrap.SetPositionIndex(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Vector3 and returns no results. This class has no string-keyed form of
	/// this call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int MovePosition_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
			
				UIControlWrap.MovePosition(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Same argument types as SetPositionIndex_s (int, int, int, float), but the values go to
	/// MovePositionIndex.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int MovePositionIndex_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
			
				UIControlWrap.MovePositionIndex(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Three separate floats in slots 3 to 5 replace the single Vector3 of SetPositionN_s. Each is
	/// read on its own, so the Lua caller passes three plain numbers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetPositionScalarN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
				float a5;
				checkType(l,5,out a5);
			
				UIControlWrap.SetPositionScalarN(a1,a2,a3,a4,a5);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Int-keyed form of SetPositionScalarN_s: two ints, then three floats.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetPositionScalar_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
				float a5;
				checkType(l,5,out a5);
			
				UIControlWrap.SetPositionScalar(a1,a2,a3,a4,a5);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads an int and a string, and pushes one Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetScaleN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				Vector3 o=UIControlWrap.GetScaleN(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and pushes one Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetScale_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Vector3 o=UIControlWrap.GetScale(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, string and Vector3, and pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetScaleN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetScaleN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and Vector3, and pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetScale_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetScale(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Like SetPositionScalarN_s, it takes three separate floats in slots 3 to 5 after an int and a
	/// string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetScaleScalarN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
				float a5;
				checkType(l,5,out a5);
			
				UIControlWrap.SetScaleScalarN(a1,a2,a3,a4,a5);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Int-keyed form of SetScaleScalarN_s: two ints, then three floats.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetScaleScalar_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
				float a5;
				checkType(l,5,out a5);
			
				UIControlWrap.SetScaleScalar(a1,a2,a3,a4,a5);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Pushes a Quaternion, so Lua receives a four-component rotation value rather than the Vector3
	/// that GetRotationEuler_s returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetRotationN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				Quaternion o=UIControlWrap.GetRotationN(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Int-keyed form of GetRotationN_s, returning one Quaternion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetRotation_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Quaternion o=UIControlWrap.GetRotation(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Slot 3 must hold a value that checkType can read as a Quaternion. A Vector3 is read only by
	/// SetRotationEuler_s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetRotationN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				Quaternion a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetRotationN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and Quaternion, and returns no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetRotation_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Quaternion a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetRotation(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Two ints in, one Vector3 out. This class has only an int-keyed form.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetRotationEuler_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Vector3 o=UIControlWrap.GetRotationEuler(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and Vector3, and returns nothing. This is the Vector3 counterpart of
	/// SetRotation_s.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetRotationEuler_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetRotationEuler(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Vector3 and pushes one Vector3 result. This class has only an int-keyed
	/// form.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int InverseTransformPoint_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Vector3 a3;
				checkType(l,3,out a3);
				Vector3 ret=UIControlWrap.InverseTransformPoint(a1,a2,a3);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// The string sits in slot 3 after two ints, not in slot 2 as in the N wrappers. One bool is
	/// pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int HasChildWithName_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				bool ret=UIControlWrap.HasChildWithName(a1,a2,a3);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Pushes the string[] from GetChildrenNames as one value, using the pushValue overload that
	/// the array's static type selects.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetChildrenNames_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string[] ret=UIControlWrap.GetChildrenNames(a1,a2);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a string in slot 3, and pushes one int result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetChildrenByName_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				int ret=UIControlWrap.GetChildrenByName(a1,a2,a3);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, string and an int in slot 3, and pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetDepthN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetDepthN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads three ints from slots 1 to 3, and pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetDepth_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetDepth(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and pushes the int from GetDepth as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetDepth_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				int ret=UIControlWrap.GetDepth(a1,a2);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, string and a float in slot 3, and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetAlphaN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetAlphaN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and float, and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetAlpha_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetAlpha(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads an int and a string and pushes one float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetAlphaN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				float ret=UIControlWrap.GetAlphaN(a1,a2);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and pushes one float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetAlpha_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				float ret=UIControlWrap.GetAlpha(a1,a2);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints, then four floats in slots 3 to 6, passed to SetRect in that order. No
	/// results are returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetRect_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				float a3;
				checkType(l,3,out a3);
				float a4;
				checkType(l,4,out a4);
				float a5;
				checkType(l,5,out a5);
				float a6;
				checkType(l,6,out a6);
			
				UIControlWrap.SetRect(a1,a2,a3,a4,a5,a6);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Slot 3 must hold a Lua table, read as SLua.LuaTable, and slot 4 a string. Slots 1 and 2 are
	/// the usual int and string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int BindLuaBehavourN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				SLua.LuaTable a3;
				checkType(l,3,out a3);
				string a4;
				checkType(l,4,out a4);
			
				UIControlWrap.BindLuaBehavourN(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Same as BindLuaBehavourN_s, except slot 2 is read as an int: int, int, table, string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int BindLuaBehavour_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaTable a3;
				checkType(l,3,out a3);
				string a4;
				checkType(l,4,out a4);
			
				UIControlWrap.BindLuaBehavour(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Takes no table: it reads int, string and string, and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int BindBehavourN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
			
				UIControlWrap.BindBehavourN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and string, and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int BindBehavour_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
			
				UIControlWrap.BindBehavour(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, string, string and bool from slots 1 to 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetComponentEnabledN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				bool a4;
				checkType(l,4,out a4);
			
				UIControlWrap.SetComponentEnabledN(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int, string and bool from slots 1 to 4. Nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetComponentEnabled_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				bool a4;
				checkType(l,4,out a4);
			
				UIControlWrap.SetComponentEnabled(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and string. This class has only an int-keyed form.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int DestoryComponent_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
			
				UIControlWrap.DestoryComponent(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Slot 3 holds the Lua function, read as SLua.LuaFunction. RemoveFrameUpdate_s takes the same
	/// two ints with no function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetFunction_Update_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetFunction_Update(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Same arguments as SetFunction_Update_s (two ints and a Lua function), but calls
	/// SetFunction_LateUpdate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetFunction_LateUpdate_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetFunction_LateUpdate(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and no function, and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int RemoveFrameUpdate_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.RemoveFrameUpdate(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Same argument shape as SetFunction_Update_s. RemoveFixedUpdate_s takes only the two ints.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetFunction_FixedUpdate_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.SetFunction_FixedUpdate(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and no function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int RemoveFixedUpdate_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.RemoveFixedUpdate(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads an int and a string and pushes the ActionChain that CreateActionChainN returns as one
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CreateActionChainN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				ActionChain o=UIControlWrap.CreateActionChainN(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Int-keyed form of CreateActionChainN_s, also returning one ActionChain.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CreateActionChain_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				ActionChain o=UIControlWrap.CreateActionChain(a1,a2);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Lua function in slot 3. ClearOnEnable_s takes the same two ints alone.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnEnable_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnEnable(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and no function, and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnEnable_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnEnable(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Lua function in slot 3, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnDisable_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnDisable(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and no function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnDisable_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnDisable(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Lua function in slot 3, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnHover_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnHover(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnHover_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnHover(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// The string-keyed form reads an int, a string and a Lua function in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnPressN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnPressN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and a Lua function. ClearOnPress_s takes the two ints alone.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnPress_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnPress(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and no function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnPress_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnPress(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Lua function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnPressing_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnPressing(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnPressing_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnPressing(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads an int, a string and a Lua function in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOn3DPressN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOn3DPressN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and a Lua function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOn3DPress_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOn3DPress(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOn3DPress_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOn3DPress(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads an int, a string and a Lua function in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOn3DPressureN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOn3DPressureN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, int and a Lua function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOn3DPressure_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOn3DPressure(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOn3DPressure_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOn3DPressure(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Lua function in slot 3. ClearOnClick_s takes the same two ints alone.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnClick_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnClick(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnClick_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnClick(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Lua function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnDoubleClick_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnDoubleClick(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnDoubleClick_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnDoubleClick(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Lua function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnSelect_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnSelect(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnSelect_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnSelect(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints, with no function and no results. Each per-event Clear wrapper in this class
	/// takes the same two ints.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearAllEvent_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearAllEvent(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Lua function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnDrag_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnDrag(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnDrag_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnDrag(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Lua function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnDragMove_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnDragMove(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnDragMove_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnDragMove(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Same argument shape as AddOnDragMove_s, but calls AddOnDragMove2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnDragMove2_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnDragMove2(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnDragMove2_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnDragMove2(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and a Lua function, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnDragHover_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
			
				UIControlWrap.AddOnDragHover(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ClearOnDragHover_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.ClearOnDragHover(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two Lua functions, from slots 3 and 4, and passes them in that order. This class has
	/// no Clear wrapper for this event.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnSwipe_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
				SLua.LuaFunction a4;
				checkType(l,4,out a4);
			
				UIControlWrap.AddOnSwipe(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Same signature as AddOnSwipe_s: two ints, then two Lua functions.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddOnSwipeVertical_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				SLua.LuaFunction a3;
				checkType(l,3,out a3);
				SLua.LuaFunction a4;
				checkType(l,4,out a4);
			
				UIControlWrap.AddOnSwipeVertical(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int, string and an int in slot 3, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int MoveTopMostN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
			
				UIControlWrap.MoveTopMostN(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads three ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int MoveTopMost_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
			
				UIControlWrap.MoveTopMost(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads three ints and returns nothing. This class has no string-keyed form.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int MoveToUnderTopmost_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				int a3;
				checkType(l,3,out a3);
			
				UIControlWrap.MoveToUnderTopmost(a1,a2,a3);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads an int and a string, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int MoveToFrontN_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
			
				UIControlWrap.MoveToFrontN(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int MoveToFront_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.MoveToFront(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Like CreateGameObject_s, it picks one of two overloads by argument type. Here the (int,
	/// string) list is tried before (int, int), and neither branch pushes a result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int MoveToBottom_s(IntPtr l) {
		try {
				int argc = LuaInterface.LuaDLL.lua_gettop(l);
				if(matchType(l,argc,1,typeof(int),typeof(string))){
					int a1;
					checkType(l,1,out a1);
					string a2;
					checkType(l,2,out a2);
					UIControlWrap.MoveToBottom(a1,a2);
					return 0;
				}
				else if(matchType(l,argc,1,typeof(int),typeof(int))){
					int a1;
					checkType(l,1,out a1);
					int a2;
					checkType(l,2,out a2);
					UIControlWrap.MoveToBottom(a1,a2);
					return 0;
				}
				// Reached when the arguments fit neither list. The same fixed message is raised as
				// in CreateGameObject_s.
				LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AutoDepthChild_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
			
				UIControlWrap.AutoDepthChild(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads two ints and pushes one Vector3[] result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetLocalCorners_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				Vector3[] ret=UIControlWrap.GetLocalCorners(a1,a2);
				// The cast to object makes C# pick the object overload of pushValue, so the array
				// goes to Lua as one object value. Compare the uncast string[] push in
				// GetChildrenNames_s.
				pushValue(l,(object)ret);
				return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	/// <summary>
	/// Reads int and int, a string in slot 3 and a Vector4 in slot 4, and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetMaterialParameterVector4_s(IntPtr l) {
		try {
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				string a3;
				checkType(l,3,out a3);
				Vector4 a4;
				checkType(l,4,out a4);
			
				UIControlWrap.SetMaterialParameterVector4(a1,a2,a3,a4);
				return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	
	
	
	/// <summary>
	/// Registers every wrapper with a Lua state. The calls run in a fixed order on one type table:
	/// getTypeTable opens it, each addMember adds one function, and createTypeMetatable comes last.
	/// A new wrapper therefore has to be added between those two. A wrapper missing from this list
	/// compiles but cannot be called from Lua.
	/// </summary>
	public static void reg(IntPtr l) {
		getTypeTable(l,"UIControlWrap");
		// addMember receives the method itself rather than a name string. Renaming a wrapper
		// therefore changes what gets registered, even though this list still compiles.
		addMember(l,GetRootSize_s);
		addMember(l,RecalcRootSize_s);
		addMember(l,GetRootManualSize_s);
		addMember(l,GetRootScale_s);
		addMember(l,SetGameObjectName_s);
		addMember(l,SetActiveN_s);
		addMember(l,SetActive_s);
		addMember(l,IsActiveN_s);
		addMember(l,IsActive_s);
		addMember(l,CreateGameObject_s);
		addMember(l,DestoryChildren_s);
		addMember(l,GetParent_s);
		addMember(l,DestroyGameObject_s);
		addMember(l,DestroyGameObjectLater_s);
		addMember(l,CoroutineDestoryGameObjectLater_s);
		addMember(l,SetParent_s);
		addMember(l,SetParentFromAnotherWindow_s);
		addMember(l,GetWorldPosistionN_s);
		addMember(l,GetWorldPosistion_s);
		addMember(l,GetPositionN_s);
		addMember(l,GetPosition_s);
		addMember(l,TransformBinder_s);
		addMember(l,TransformBinder2_s);
		addMember(l,TransformBinder3_s);
		addMember(l,TransformUnBind_s);
		addMember(l,SetWorldPositionN_s);
		addMember(l,SetWorldPosition_s);
		addMember(l,SetWorldPositionXYN_s);
		addMember(l,SetWorldPositionXY_s);
		addMember(l,WorldToLocalVectorN_s);
		addMember(l,WorldToLocalVector_s);
		addMember(l,SetPositionN_s);
		addMember(l,SetPosition_s);
		addMember(l,SetPositionIndexN_s);
		addMember(l,SetPositionIndex_s);
		addMember(l,MovePosition_s);
		addMember(l,MovePositionIndex_s);
		addMember(l,SetPositionScalarN_s);
		addMember(l,SetPositionScalar_s);
		addMember(l,GetScaleN_s);
		addMember(l,GetScale_s);
		addMember(l,SetScaleN_s);
		addMember(l,SetScale_s);
		addMember(l,SetScaleScalarN_s);
		addMember(l,SetScaleScalar_s);
		addMember(l,GetRotationN_s);
		addMember(l,GetRotation_s);
		addMember(l,SetRotationN_s);
		addMember(l,SetRotation_s);
		addMember(l,GetRotationEuler_s);
		addMember(l,SetRotationEuler_s);
		addMember(l,InverseTransformPoint_s);
		addMember(l,HasChildWithName_s);
		addMember(l,GetChildrenNames_s);
		addMember(l,GetChildrenByName_s);
		addMember(l,SetDepthN_s);
		addMember(l,SetDepth_s);
		addMember(l,GetDepth_s);
		addMember(l,SetAlphaN_s);
		addMember(l,SetAlpha_s);
		addMember(l,GetAlphaN_s);
		addMember(l,GetAlpha_s);
		addMember(l,SetRect_s);
		addMember(l,BindLuaBehavourN_s);
		addMember(l,BindLuaBehavour_s);
		addMember(l,BindBehavourN_s);
		addMember(l,BindBehavour_s);
		addMember(l,SetComponentEnabledN_s);
		addMember(l,SetComponentEnabled_s);
		addMember(l,DestoryComponent_s);
		addMember(l,SetFunction_Update_s);
		addMember(l,SetFunction_LateUpdate_s);
		addMember(l,RemoveFrameUpdate_s);
		addMember(l,SetFunction_FixedUpdate_s);
		addMember(l,RemoveFixedUpdate_s);
		addMember(l,CreateActionChainN_s);
		addMember(l,CreateActionChain_s);
		addMember(l,AddOnEnable_s);
		addMember(l,ClearOnEnable_s);
		addMember(l,AddOnDisable_s);
		addMember(l,ClearOnDisable_s);
		addMember(l,AddOnHover_s);
		addMember(l,ClearOnHover_s);
		addMember(l,AddOnPressN_s);
		addMember(l,AddOnPress_s);
		addMember(l,ClearOnPress_s);
		addMember(l,AddOnPressing_s);
		addMember(l,ClearOnPressing_s);
		addMember(l,AddOn3DPressN_s);
		addMember(l,AddOn3DPress_s);
		addMember(l,ClearOn3DPress_s);
		addMember(l,AddOn3DPressureN_s);
		addMember(l,AddOn3DPressure_s);
		addMember(l,ClearOn3DPressure_s);
		addMember(l,AddOnClick_s);
		addMember(l,ClearOnClick_s);
		addMember(l,AddOnDoubleClick_s);
		addMember(l,ClearOnDoubleClick_s);
		addMember(l,AddOnSelect_s);
		addMember(l,ClearOnSelect_s);
		addMember(l,ClearAllEvent_s);
		addMember(l,AddOnDrag_s);
		addMember(l,ClearOnDrag_s);
		addMember(l,AddOnDragMove_s);
		addMember(l,ClearOnDragMove_s);
		addMember(l,AddOnDragMove2_s);
		addMember(l,ClearOnDragMove2_s);
		addMember(l,AddOnDragHover_s);
		addMember(l,ClearOnDragHover_s);
		addMember(l,AddOnSwipe_s);
		addMember(l,AddOnSwipeVertical_s);
		addMember(l,MoveTopMostN_s);
		addMember(l,MoveTopMost_s);
		addMember(l,MoveToUnderTopmost_s);
		addMember(l,MoveToFrontN_s);
		addMember(l,MoveToFront_s);
		addMember(l,MoveToBottom_s);
		addMember(l,AutoDepthChild_s);
		addMember(l,GetLocalCorners_s);
		addMember(l,SetMaterialParameterVector4_s);
		// Passes null where a constructor function goes, and typeof(UIControlWrap) as the type the
		// table belongs to.
		createTypeMetatable(l,null, typeof(UIControlWrap));
	}
}

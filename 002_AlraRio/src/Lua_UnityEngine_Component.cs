/*
 * Binds UnityEngine.Component members to Lua. Each callback pulls the component from stack index 1
 * with checkSelf, reads the remaining arguments from index 2 onward, calls Unity and pushes any
 * result. Overloaded methods pick a branch by testing argument types in the order written. Void
 * calls return 0 because they push nothing. reg records the members and builds the metatable,
 * passing UnityEngine.Object alongside Component.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Component : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.Component();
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
	static public int BroadcastMessage(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Branches run from most to fewest arguments. Because the Object form is tried before
			// the SendMessageOptions form, a two-argument call reaches the options branch only
			// when matchType refuses its second argument as an Object. Enum arguments are read
			// with checkEnum.
			if(matchType(l,argc,2,typeof(System.String),typeof(System.Object),typeof(UnityEngine.SendMessageOptions)))
			{
				UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Object a2;
				checkType(l,3,out a2);
				UnityEngine.SendMessageOptions a3;
				checkEnum(l,4,out a3);
				self.BroadcastMessage(a1,a2,a3);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.String),typeof(System.Object)))
			{
				UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Object a2;
				checkType(l,3,out a2);
				self.BroadcastMessage(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.String),typeof(UnityEngine.SendMessageOptions)))
			{
				UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				UnityEngine.SendMessageOptions a2;
				checkEnum(l,3,out a2);
				self.BroadcastMessage(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.String)))
			{
				UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				self.BroadcastMessage(a1);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			// Any exception, whether from a type check or from the Unity call, becomes a Lua error
			// carrying the full exception text.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CompareTag(IntPtr l)
	{
		try
		{
			UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.CompareTag(a1);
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
	static public int GetComponent(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The Type overload is tried before the string one, so a System.Type argument looks
			// the component up by type and a string looks it up by type name.
			if(matchType(l,argc,2,typeof(System.Type)))
			{
				UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
				System.Type a1;
				checkType(l,2,out a1);
				var ret=self.GetComponent(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.String)))
			{
				UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				var ret=self.GetComponent(a1);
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
	static public int get_gameObject(IntPtr l)
	{
		try
		{
			UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
			pushValue(l,self.gameObject);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_tag(IntPtr l)
	{
		try
		{
			UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
			pushValue(l,self.tag);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_tag(IntPtr l)
	{
		try
		{
			// Setters get the object at index 1 and the new value at index 2. The value is
			// assigned straight to Unity's tag property with no check here.
			UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.tag=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_transform(IntPtr l)
	{
		try
		{
			UnityEngine.Component self=(UnityEngine.Component)checkSelf(l);
			pushValue(l,self.transform);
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
		getTypeTable(l,"UnityEngine.Component");
		addMember(l,BroadcastMessage);
		addMember(l,CompareTag);
		addMember(l,GetComponent);
		addMember(l,"gameObject",get_gameObject,null,true);
		// tag is the only member given a setter; gameObject and transform pass null and stay
		// read-only from Lua.
		addMember(l,"tag",get_tag,set_tag,true);
		addMember(l,"transform",get_transform,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Component),typeof(UnityEngine.Object));
	}
}

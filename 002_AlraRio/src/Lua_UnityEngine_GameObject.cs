/*
 * Exposes UnityEngine.GameObject to Lua with one callback per constructor, method and property.
 * Most follow one pattern: take the object from stack index 1 via checkSelf, read arguments from
 * index 2 on, call Unity, push the result and return the count of pushed values. Overloaded
 * methods choose a branch by testing argument types in the order written, and an argument list
 * that matches no branch raises a Lua error. Besides the constructor, Find_s is the only callback
 * without a self; it reads its name from index 1. reg binds everything and creates the metatable
 * with UnityEngine.Object as the second type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_GameObject : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Constructor arguments start at index 2. Forms are tried from most to fewest
			// arguments: first a name plus Type[], which makes Unity add those component types,
			// then a name only, then nothing.
			if(matchType(l,argc,2,typeof(System.String),typeof(System.Type[])))
			{
				System.String a1;
				checkType(l,2,out a1);
				System.Type[] a2;
				checkType(l,3,out a2);
				var ret=new UnityEngine.GameObject(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.String)))
			{
				System.String a1;
				checkType(l,2,out a1);
				var ret=new UnityEngine.GameObject(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2))
			{
				var ret=new UnityEngine.GameObject();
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
	static public int AddComponent(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// AddComponent tries System.Type before string and pushes the component instance Unity
			// returns.
			if(matchType(l,argc,2,typeof(System.Type)))
			{
				UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
				System.Type a1;
				checkType(l,2,out a1);
				var ret=self.AddComponent(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.String)))
			{
				UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				var ret=self.AddComponent(a1);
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
	static public int BroadcastMessage(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Uses the same order as Component.BroadcastMessage: three arguments, then string plus
			// Object, then string plus SendMessageOptions, then string alone. So for two-argument
			// calls the Object branch is tested before the options branch.
			if(matchType(l,argc,2,typeof(System.String),typeof(System.Object),typeof(UnityEngine.SendMessageOptions)))
			{
				UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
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
				UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Object a2;
				checkType(l,3,out a2);
				self.BroadcastMessage(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.String),typeof(UnityEngine.SendMessageOptions)))
			{
				UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				UnityEngine.SendMessageOptions a2;
				checkEnum(l,3,out a2);
				self.BroadcastMessage(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.String)))
			{
				UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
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
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CompareTag(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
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
	/// <summary>
	/// Static lookup with no self. The name comes from index 1, and whatever Find returns is
	/// pushed, including null when no active object has that name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Find_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.GameObject.Find(a1);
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
			// System.Type is tested before string, so a Type argument goes to the typed
			// GetComponent.
			if(matchType(l,argc,2,typeof(System.Type)))
			{
				UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
				System.Type a1;
				checkType(l,2,out a1);
				var ret=self.GetComponent(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.String)))
			{
				UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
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
	/// <summary>
	/// There is no overload dispatch here: the Type at index 2 and the includeInactive flag at
	/// index 3 are both read, so Lua must supply both.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetComponentInChildren(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			System.Type a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			var ret=self.GetComponentInChildren(a1,a2);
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
	/// Reads only a Type at index 2 and pushes the first matching component Unity finds on this
	/// object or its parents.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetComponentInParent(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			System.Type a1;
			checkType(l,2,out a1);
			var ret=self.GetComponentInParent(a1);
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
	/// Pushes the array Unity returns, holding every component of the given Type on this object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetComponents(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			System.Type a1;
			checkType(l,2,out a1);
			var ret=self.GetComponents(a1);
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
	static public int SendMessage(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Only two forms are exposed: string, Object and SendMessageOptions, or string and
			// SendMessageOptions. A call with just a method name matches neither branch and ends
			// in the no-match error.
			if(matchType(l,argc,2,typeof(System.String),typeof(System.Object),typeof(UnityEngine.SendMessageOptions)))
			{
				UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Object a2;
				checkType(l,3,out a2);
				UnityEngine.SendMessageOptions a3;
				checkEnum(l,4,out a3);
				self.SendMessage(a1,a2,a3);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.String),typeof(UnityEngine.SendMessageOptions)))
			{
				UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				UnityEngine.SendMessageOptions a2;
				checkEnum(l,3,out a2);
				self.SendMessage(a1,a2);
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
	static public int SetActive(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.SetActive(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// active has both this getter and set_active below, both going to Unity's active property,
	/// while activeSelf and activeInHierarchy are read-only.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_active(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			pushValue(l,self.active);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_active(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.active=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_activeInHierarchy(IntPtr l)
	{
		try
		{
			// activeInHierarchy also depends on the parents, whereas activeSelf reflects only this
			// object's own flag. For example, an active child under an inactive parent gives
			// activeSelf true and activeInHierarchy false.
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			pushValue(l,self.activeInHierarchy);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_activeSelf(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			pushValue(l,self.activeSelf);
			return 1;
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
			// A GameObject's gameObject is the object itself, so Lua code can read .gameObject
			// from either a component or a game object.
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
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
	static public int get_layer(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			pushValue(l,self.layer);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_layer(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			System.Int32 v;
			// layer is read as an Int32 and handed to Unity with no range check here; Unity layers
			// run from 0 to 31.
			checkType(l,2,out v);
			self.layer=v;
			return 0;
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
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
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
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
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
			UnityEngine.GameObject self=(UnityEngine.GameObject)checkSelf(l);
			pushValue(l,self.transform);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Methods are registered by callback alone, and properties by Lua name with a getter and a
	/// setter. active, layer and tag get setters, while the rest pass null and stay read-only.
	/// Every property flag is true because all of them are per-instance.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.GameObject");
		addMember(l,AddComponent);
		addMember(l,BroadcastMessage);
		addMember(l,CompareTag);
		addMember(l,Find_s);
		addMember(l,GetComponent);
		addMember(l,GetComponentInChildren);
		addMember(l,GetComponentInParent);
		addMember(l,GetComponents);
		addMember(l,SendMessage);
		addMember(l,SetActive);
		addMember(l,"active",get_active,set_active,true);
		addMember(l,"activeInHierarchy",get_activeInHierarchy,null,true);
		addMember(l,"activeSelf",get_activeSelf,null,true);
		addMember(l,"gameObject",get_gameObject,null,true);
		addMember(l,"layer",get_layer,set_layer,true);
		addMember(l,"tag",get_tag,set_tag,true);
		addMember(l,"transform",get_transform,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.GameObject),typeof(UnityEngine.Object));
	}
}

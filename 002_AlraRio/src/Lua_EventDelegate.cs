/*
 * Binds EventDelegate to Lua. It offers two constructors, static Add and Execute over a
 * List<EventDelegate>, and instance methods and properties that first fetch the target with
 * checkSelf. The constructor and Add pick an overload by matching argument count and types, and
 * raise a Lua error when none fits. Instance calls take self in slot 1 and their arguments from
 * slot 2, while static calls start at slot 1.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_EventDelegate : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// argc is the number of values on the stack; matchType compares it and their types
			// against each candidate overload.
			int argc=LuaDLL.lua_gettop(l);
			// Slot 1 holds the EventDelegate type table the script called, so constructor
			// arguments start at slot 2: EventDelegate(behaviour, "OnClick") puts the
			// MonoBehaviour in slot 2 and the string in slot 3.
			if(matchType(l,argc,2,typeof(UnityEngine.MonoBehaviour),typeof(System.String)))
			{
				UnityEngine.MonoBehaviour a1;
				checkType(l,2,out a1);
				System.String a2;
				checkType(l,3,out a2);
				var ret=new EventDelegate(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2))
			{
				var ret=new EventDelegate();
				pushValue(l,ret);
				return 1;
			}
			// Reached when the arguments fit neither form, for example a lone string after the
			// type table.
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
	static public int Add_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The form whose third value is a Boolean is tested before the two-argument form; both
			// read the list from slot 1 because Add is static.
			if(matchType(l,argc,1,typeof(System.Collections.Generic.List<EventDelegate>),typeof(EventDelegate),typeof(System.Boolean)))
			{
				System.Collections.Generic.List<EventDelegate> a1;
				checkType(l,1,out a1);
				EventDelegate a2;
				checkType(l,2,out a2);
				System.Boolean a3;
				checkType(l,3,out a3);
				EventDelegate.Add(a1,a2,a3);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(System.Collections.Generic.List<EventDelegate>),typeof(EventDelegate)))
			{
				System.Collections.Generic.List<EventDelegate> a1;
				checkType(l,1,out a1);
				EventDelegate a2;
				checkType(l,2,out a2);
				EventDelegate.Add(a1,a2);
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
	static public int Clear(IntPtr l)
	{
		try
		{
			// checkSelf takes the EventDelegate from slot 1, which is the object a script names
			// with colon syntax, as in d:Clear().
			EventDelegate self=(EventDelegate)checkSelf(l);
			self.Clear();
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
			EventDelegate self=(EventDelegate)checkSelf(l);
			System.Object a1;
			// The parameter is object, so slot 2 may hold any Lua value; the Boolean that
			// EventDelegate.Equals returns is pushed back.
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
	static public int Execute(IntPtr l)
	{
		try
		{
			EventDelegate self=(EventDelegate)checkSelf(l);
			// Unlike the static Execute_s, this instance form pushes the value Execute returns.
			var ret=self.Execute();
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
	static public int Execute_s(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<EventDelegate> a1;
			checkType(l,1,out a1);
			// The static form runs over the list in slot 1 and pushes nothing, so the script gets
			// no result.
			EventDelegate.Execute(a1);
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
			EventDelegate self=(EventDelegate)checkSelf(l);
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
	static public int Set(IntPtr l)
	{
		try
		{
			EventDelegate self=(EventDelegate)checkSelf(l);
			UnityEngine.MonoBehaviour a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.Set(a1,a2);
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
			EventDelegate self=(EventDelegate)checkSelf(l);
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
	static public int get_isValid(IntPtr l)
	{
		try
		{
			EventDelegate self=(EventDelegate)checkSelf(l);
			pushValue(l,self.isValid);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_oneShot(IntPtr l)
	{
		try
		{
			EventDelegate self=(EventDelegate)checkSelf(l);
			pushValue(l,self.oneShot);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_oneShot(IntPtr l)
	{
		try
		{
			EventDelegate self=(EventDelegate)checkSelf(l);
			System.Boolean v;
			// Property setters read the new value from slot 2, after self in slot 1.
			checkType(l,2,out v);
			self.oneShot=v;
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
		getTypeTable(l,"EventDelegate");
		// Static and instance members share this registration; the _s suffix decides which table
		// gets each one. Execute_s therefore becomes Execute on the type, while the instance
		// Execute stays on objects.
		addMember(l,Add_s);
		addMember(l,Clear);
		addMember(l,Equals);
		addMember(l,Execute);
		addMember(l,Execute_s);
		addMember(l,GetHashCode);
		addMember(l,Set);
		addMember(l,ToString);
		// A null setter makes isValid read-only from Lua, and true marks it as an instance
		// property.
		addMember(l,"isValid",get_isValid,null,true);
		// oneShot has both accessors, so scripts can read it and assign to it.
		addMember(l,"oneShot",get_oneShot,set_oneShot,true);
		createTypeMetatable(l,constructor, typeof(EventDelegate));
	}
}

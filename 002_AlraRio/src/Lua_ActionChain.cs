/*
 * Exposes ActionChain to Lua. Each wrapper reads its arguments from the Lua stack, calls the
 * matching ActionChain member, pushes any result and returns how many values it left for Lua.
 * Errors inside a wrapper become Lua errors through luaL_error. reg builds the "ActionChain" type
 * table from these wrappers and the constructor, and it has to run on a state before scripts there
 * can use the type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_ActionChain : LuaObject
{
	/// <summary>
	/// The attribute marks the wrapper as a native Lua callback. The try/catch below, repeated in
	/// every wrapper, turns a C# exception into a Lua error that carries the full exception text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new ActionChain();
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
	static public int ActionWait_s(IntPtr l)
	{
		try
		{
			// ActionWait gets the raw state and reads its own arguments and pushes its own
			// results. Its return value is passed through as the Lua result count.
			return ActionChain.ActionWait(l);
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add(IntPtr l)
	{
		try
		{
			// Instance wrappers take the receiver from index 1 through checkSelf, so the first
			// real argument sits at index 2.
			ActionChain self=(ActionChain)checkSelf(l);
			SLua.LuaFunction a1;
			checkType(l,2,out a1);
			self.Add(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddAndWaitFor(IntPtr l)
	{
		try
		{
			ActionChain self=(ActionChain)checkSelf(l);
			SLua.LuaFunction a1;
			checkType(l,2,out a1);
			self.AddAndWaitFor(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Create_s(IntPtr l)
	{
		try
		{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			var ret=ActionChain.Create(a1);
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
	static public int Disable(IntPtr l)
	{
		try
		{
			ActionChain self=(ActionChain)checkSelf(l);
			self.Disable();
			return 0;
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
			ActionChain self=(ActionChain)checkSelf(l);
			self.Execute();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Wait(IntPtr l)
	{
		try
		{
			ActionChain self=(ActionChain)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.Wait(a1);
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
		getTypeTable(l,"ActionChain");
		addMember(l,ActionWait_s);
		addMember(l,Add);
		addMember(l,AddAndWaitFor);
		addMember(l,Create_s);
		addMember(l,Disable);
		addMember(l,Execute);
		addMember(l,Wait);
		createTypeMetatable(l,constructor, typeof(ActionChain));
	}
}

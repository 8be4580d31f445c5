/*
 * Exposes TaskChain to Lua scripts through SLua, with reg building the Lua type table and the
 * handlers doing the work. Instance handlers take self from stack slot 1 and their arguments from
 * slot 2 on, while the _s handlers have no self and read their arguments from slot 1. Each handler
 * returns how many values it pushed and turns any exception into a Lua error carrying the
 * exception text.
 */
using SLua;
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
public class Lua_TaskChain : LuaObject
{
	public Lua_TaskChain()
	{
		return;
	}
	/// <summary>
	/// Builds a TaskChain with its parameterless constructor and leaves it on the stack as the one
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			{
				TaskChain o = new TaskChain();
				pushValue(l, o);
				return 1;
			}
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Add(IntPtr l)
	{
		try
		{
			TaskChain self = (TaskChain)checkSelf(l);
			LuaFunction a1;
			// Slot 2 must hold a Lua function and slot 3 a number, and the pair is passed to
			// TaskChain.Add unchanged.
			checkType(l, 2, out a1);
			float a2;
			checkType(l, 3, out a2);
			self.Add(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CreateTaskChain_s(IntPtr l)
	{
		try
		{
			TaskChain o = TaskChain.CreateTaskChain();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DoTasks_s(IntPtr l)
	{
		try
		{
			TaskChain a1;
			checkType<TaskChain>(l, 1, out a1);
			TaskChain.DoTasks(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_tasks(IntPtr l)
	{
		try
		{
			TaskChain self = (TaskChain)checkSelf(l);
			pushValue(l, self.tasks);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_tasks(IntPtr l)
	{
		try
		{
			TaskChain self = (TaskChain)checkSelf(l);
			Dictionary<Action, float> v;
			// The value in slot 2 must convert to a Dictionary<Action, float>; assigning it
			// replaces the whole tasks collection rather than merging into it.
			checkType<Dictionary<Action, float>>(l, 2, out v);
			self.tasks = v;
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
		getTypeTable(l, "TaskChain");
		addMember(l, Add);
		addMember(l, CreateTaskChain_s);
		addMember(l, DoTasks_s);
		// Both a getter and a setter are passed, so Lua can read tasks and also assign it.
		addMember(l, "tasks", get_tasks, set_tasks, true);
		createTypeMetatable(l, constructor, typeof(TaskChain));
	}
}

/*
 * Lets Lua fill a task table, obtained from TaskChainService, with Lua functions and their
 * intervals, then hand that table back to the service to run.
 */
using System;
using SLua;
using GameKit;
using System.Collections.Generic;

[CustomLuaClass]
public class TaskChain {

	public Dictionary<System.Action, float> tasks;

	public static TaskChain CreateTaskChain()
	{
		TaskChain tc = new TaskChain();
		tc.tasks = Service<TaskChainService>.SharedInstance.TaskQueue();
		return tc;
	}

	public void Add(SLua.LuaFunction action, float interval)
	{
		// Each call makes a new delegate, so adding the same Lua function twice gives two distinct
		// keys.
		System.Action act = () =>
		{
			action.call();
		};

		tasks.Add(act, interval);
	}

	public static void DoTasks(TaskChain tc)
	{
		Service<TaskChainService>.SharedInstance.DoTaskChain(tc.tasks);
	}
}

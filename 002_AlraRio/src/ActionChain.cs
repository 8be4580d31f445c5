/*
 * Lets Lua queue steps on a GameObject's ActionChainManager and forwards Wait, Execute and Disable
 * to it. A plain step just calls a Lua function. A waiting step passes that function a closure,
 * and the step's callback runs only when Lua calls the closure. Pending waits are kept in static
 * fields shared by every chain.
 */
using System;
using SLua;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using GameKit;

[CustomLuaClass]
public class ActionChain
{
	private ActionChainManager _Manager;

	/// <summary>
	/// Callbacks of waiting steps keyed by id; an entry is removed when its closure is called.
	/// </summary>
	static Dictionary<int, Action> _WaitingLuaActs = new Dictionary<int, Action>();
	static int _LastWaitingActId = 1;

	public static ActionChain Create(GameObject go)
	{
		ActionChain ac = new ActionChain();
		ac.Init(go);
		return ac;
	}

	void Init(GameObject go)
	{
		_Manager = ActionChainManager.Create(go);
	}

	public void Add(LuaFunction luaFunc)
	{
		_Manager.Add(() =>
		{
			luaFunc.call();
		});
	}

	public void AddAndWaitFor(LuaFunction luaFunc)
	{
		_Manager.Add((Action act) =>
		{
			// The id is incremented before use, so the first id handed out is 2.
			_LastWaitingActId++;
			_WaitingLuaActs[_LastWaitingActId] = act;

			IntPtr l = AppMain.LuaServer.luaState.L;

			LuaDLL.lua_pushinteger(l, _LastWaitingActId);
			// The closure carries the id as its one upvalue, and its stack index is passed on as
			// the Lua call's argument.
			LuaDLL.lua_pushcclosure(l, ActionWait, 1);
			Util.LuaFunctionCallStackV(luaFunc, LuaDLL.lua_gettop(l));
			// The helper restores the stack top after its call, so the closure is still on top and
			// this pop removes it.
			LuaDLL.lua_pop(l, 1);
		});
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ActionWait(IntPtr l)
	{
		int id = LuaInterface.LuaDLL.lua_tointeger(l, LuaInterface.LuaDLL.lua_upvalueindex(1));
		Action act;
		// The entry is removed before it is invoked, so a second call or an unknown id does
		// nothing; returns no Lua results.
		if (_WaitingLuaActs.TryGetValue(id, out act))
		{
			_WaitingLuaActs.Remove(id);
			act();
		}

		return 0;
	}

	public void Wait(float sec)
	{
		_Manager.Wait(sec);
	}

	public void Execute()
	{
		_Manager.Execute();
	}

	public void Disable()
	{
		_Manager.Disable();
	}
}

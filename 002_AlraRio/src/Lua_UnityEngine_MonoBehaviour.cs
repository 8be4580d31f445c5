/*
 * Binds the coroutine, timed-invoke and logging calls of MonoBehaviour for Lua, with Behaviour as
 * the parent type and no constructor. Instance calls take the behaviour from slot 1. print is
 * static and reads its argument from slot 1.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_MonoBehaviour : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CancelInvoke(IntPtr l)
	{
		try
		{
			UnityEngine.MonoBehaviour self=(UnityEngine.MonoBehaviour)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Cancels only the invokes on this behaviour that were started under this method name.
			self.CancelInvoke(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InvokeRepeating(IntPtr l)
	{
		try
		{
			UnityEngine.MonoBehaviour self=(UnityEngine.MonoBehaviour)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			// The name refers to a C# method on this behaviour. It first runs after a2 seconds and
			// then every a3 seconds, so ("Tick", 1, 0.5) runs at 1, 1.5, 2 and on until cancelled.
			self.InvokeRepeating(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartCoroutine(IntPtr l)
	{
		try
		{
			UnityEngine.MonoBehaviour self=(UnityEngine.MonoBehaviour)checkSelf(l);
			System.Collections.IEnumerator a1;
			checkType(l,2,out a1);
			// The Coroutine pushed back is what StopCoroutine expects in slot 2 to stop this run.
			var ret=self.StartCoroutine(a1);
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
	static public int StopAllCoroutines(IntPtr l)
	{
		try
		{
			UnityEngine.MonoBehaviour self=(UnityEngine.MonoBehaviour)checkSelf(l);
			// Stops only the coroutines running on this behaviour.
			self.StopAllCoroutines();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopCoroutine(IntPtr l)
	{
		try
		{
			UnityEngine.MonoBehaviour self=(UnityEngine.MonoBehaviour)checkSelf(l);
			UnityEngine.Coroutine a1;
			checkType(l,2,out a1);
			self.StopCoroutine(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int print_s(IntPtr l)
	{
		try
		{
			System.Object a1;
			checkType(l,1,out a1);
			// Logs to Unity's console the same way Debug.Log does.
			UnityEngine.MonoBehaviour.print(a1);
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
		getTypeTable(l,"UnityEngine.MonoBehaviour");
		addMember(l,CancelInvoke);
		addMember(l,InvokeRepeating);
		addMember(l,StartCoroutine);
		addMember(l,StopAllCoroutines);
		addMember(l,StopCoroutine);
		addMember(l,print_s);
		createTypeMetatable(l,null, typeof(UnityEngine.MonoBehaviour),typeof(UnityEngine.Behaviour));
	}
}

/*
 * Gives Lua scripts access to DebugTool.PrintMem, which takes one string argument and pushes
 * nothing back. reg registers it with a constructor under the DebugTool type table.
 */
using UnityEngine;

public class Lua_DebugTool : SLua.LuaObject
{
    public Lua_DebugTool()
	{
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			DebugTool o = new DebugTool();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int PrintMem_s(System.IntPtr l)
	{
		try
		{
			// Argument 1 must convert to a string. Otherwise checkType fails and the catch reports
			// a Lua error.
			string a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			DebugTool.PrintMem(a1);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "DebugTool");
		SLua.LuaObject.addMember(l,PrintMem_s);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(DebugTool));
	}
}

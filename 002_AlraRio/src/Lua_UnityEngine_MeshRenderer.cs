/*
 * Registers MeshRenderer for Lua with no members of its own and Renderer as the parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_MeshRenderer : LuaObject
{
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.MeshRenderer");
		createTypeMetatable(l,null, typeof(UnityEngine.MeshRenderer),typeof(UnityEngine.Renderer));
	}
}

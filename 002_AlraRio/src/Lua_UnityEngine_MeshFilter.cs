/*
 * Exposes the mesh of a MeshFilter to Lua as an instance property that can be read and written.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_MeshFilter : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mesh(IntPtr l)
	{
		try
		{
			UnityEngine.MeshFilter self=(UnityEngine.MeshFilter)checkSelf(l);
			// Reading mesh makes Unity give this filter its own copy of a shared mesh, so edits
			// affect only this object.
			pushValue(l,self.mesh);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mesh(IntPtr l)
	{
		try
		{
			UnityEngine.MeshFilter self=(UnityEngine.MeshFilter)checkSelf(l);
			UnityEngine.Mesh v;
			checkType(l,2,out v);
			self.mesh=v;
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
		getTypeTable(l,"UnityEngine.MeshFilter");
		addMember(l,"mesh",get_mesh,set_mesh,true);
		// No constructor is given, and Component is the parent type.
		createTypeMetatable(l,null, typeof(UnityEngine.MeshFilter),typeof(UnityEngine.Component));
	}
}

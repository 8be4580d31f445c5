/*
 * Lets Lua build and edit UnityEngine.Mesh objects. Vertices, triangles, normals, UVs and bounds
 * are properties, and there are methods to clear, combine and recalculate bounds. Array properties
 * cross the boundary whole, so a script reads an array, changes it and assigns it back. When
 * rebuilding, set vertices before triangles, because triangle indices must refer to vertices that
 * already exist.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Mesh : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UnityEngine.Mesh();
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
	static public int Clear(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The bool form is tried first. The second branch lists no argument types, so it
			// covers a call that passes only the mesh.
			if(matchType(l,argc,2,typeof(System.Boolean)))
			{
				UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
				System.Boolean a1;
				checkType(l,2,out a1);
				// Clear() behaves like Clear(true) and keeps the vertex layout, while false
				// discards the layout too.
				self.Clear(a1);
				return 0;
			}
			else if(matchType(l,argc,2))
			{
				UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
				self.Clear();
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
	static public int CombineMeshes(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			UnityEngine.CombineInstance[] a1;
			// Slot 2 holds the CombineInstance array. Slot 3 says whether to merge everything into
			// one submesh, and slot 4 whether to apply each entry's transform.
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			self.CombineMeshes(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RecalculateBounds(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			// Recomputes the bounds from the current vertices, whereas set_bounds overwrites them
			// with a given box.
			self.RecalculateBounds();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bounds(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			pushValue(l,self.bounds);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bounds(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			UnityEngine.Bounds v;
			checkType(l,2,out v);
			self.bounds=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_normals(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			// Unity hands out a copy of each array, so editing the Lua result changes nothing
			// until it is assigned back through the matching setter.
			pushValue(l,self.normals);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_normals(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			UnityEngine.Vector3[] v;
			checkType(l,2,out v);
			self.normals=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_triangles(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			pushValue(l,self.triangles);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_triangles(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			System.Int32[] v;
			// Each group of three ints is one triangle given by vertex indices. For a 4-vertex
			// quad, {0,1,2, 2,3,0} draws two triangles, and any index of 4 or more is out of
			// range.
			checkType(l,2,out v);
			self.triangles=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uv(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			pushValue(l,self.uv);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uv(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			UnityEngine.Vector2[] v;
			checkType(l,2,out v);
			// There is one UV per vertex, so the array length must match the vertex count.
			self.uv=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vertices(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			pushValue(l,self.vertices);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vertices(IntPtr l)
	{
		try
		{
			UnityEngine.Mesh self=(UnityEngine.Mesh)checkSelf(l);
			UnityEngine.Vector3[] v;
			checkType(l,2,out v);
			// Unity rejects a vertex array shorter than an index the triangles still use, so clear
			// the mesh or reset its triangles first.
			self.vertices=v;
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
		getTypeTable(l,"UnityEngine.Mesh");
		addMember(l,Clear);
		addMember(l,CombineMeshes);
		addMember(l,RecalculateBounds);
		addMember(l,"bounds",get_bounds,set_bounds,true);
		addMember(l,"normals",get_normals,set_normals,true);
		addMember(l,"triangles",get_triangles,set_triangles,true);
		addMember(l,"uv",get_uv,set_uv,true);
		addMember(l,"vertices",get_vertices,set_vertices,true);
		// The constructor makes an empty mesh, and UnityEngine.Object is the parent type.
		createTypeMetatable(l,constructor, typeof(UnityEngine.Mesh),typeof(UnityEngine.Object));
	}
}

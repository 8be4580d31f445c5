/*
 * Exposes UnityEngine.Renderer's properties to Lua as getter/setter pairs registered on the
 * instance, with no methods. Each getter reads the renderer through checkSelf and pushes the
 * value, and each setter reads the new value from position 2 and assigns it. Enum-typed properties
 * travel as integers through pushEnum and checkEnum. No constructor is registered, and
 * createTypeMetatable also receives UnityEngine.Component, the Unity base class of Renderer.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Renderer : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enabled(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			pushValue(l,self.enabled);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enabled(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Turning this off hides the renderer without deactivating its GameObject or the other
			// components.
			self.enabled=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_material(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			// Unity's material getter gives this renderer its own instance, copying the shared
			// material on first access, so edits affect only this renderer. To change what every
			// user of the asset sees, use sharedMaterial.
			pushValue(l,self.material);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_material(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			UnityEngine.Material v;
			checkType(l,2,out v);
			self.material=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_materials(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			// Unity returns a copy of the materials array. Changing an entry does nothing until
			// the array is assigned back through set_materials.
			pushValue(l,self.materials);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_materials(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			UnityEngine.Material[] v;
			// Reads a Material array from position 2 and replaces all material slots at once.
			checkType(l,2,out v);
			self.materials=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_receiveShadows(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			pushValue(l,self.receiveShadows);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_receiveShadows(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.receiveShadows=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_reflectionProbeUsage(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			// Pushed as its integer value, and set_reflectionProbeUsage expects the same integer
			// form back.
			pushEnum(l,(int)self.reflectionProbeUsage);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_reflectionProbeUsage(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			UnityEngine.Rendering.ReflectionProbeUsage v;
			checkEnum(l,2,out v);
			self.reflectionProbeUsage=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_shadowCastingMode(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			// Uses the same integer form as reflectionProbeUsage, so scripts compare against the
			// numeric values of ShadowCastingMode.
			pushEnum(l,(int)self.shadowCastingMode);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_shadowCastingMode(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			UnityEngine.Rendering.ShadowCastingMode v;
			checkEnum(l,2,out v);
			self.shadowCastingMode=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sharedMaterial(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			// sharedMaterial returns the material asset itself without copying, so changing it
			// affects every renderer that uses it.
			pushValue(l,self.sharedMaterial);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sharedMaterial(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			UnityEngine.Material v;
			checkType(l,2,out v);
			self.sharedMaterial=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sharedMaterials(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			pushValue(l,self.sharedMaterials);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sharedMaterials(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			UnityEngine.Material[] v;
			checkType(l,2,out v);
			// Assigns the asset array directly, without creating per-renderer material instances.
			self.sharedMaterials=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_useLightProbes(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			pushValue(l,self.useLightProbes);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_useLightProbes(IntPtr l)
	{
		try
		{
			UnityEngine.Renderer self=(UnityEngine.Renderer)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.useLightProbes=v;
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
		getTypeTable(l,"UnityEngine.Renderer");
		// The final true on every property marks it as instance-level, matching getters that all
		// read self through checkSelf.
		addMember(l,"enabled",get_enabled,set_enabled,true);
		addMember(l,"material",get_material,set_material,true);
		addMember(l,"materials",get_materials,set_materials,true);
		addMember(l,"receiveShadows",get_receiveShadows,set_receiveShadows,true);
		addMember(l,"reflectionProbeUsage",get_reflectionProbeUsage,set_reflectionProbeUsage,true);
		addMember(l,"shadowCastingMode",get_shadowCastingMode,set_shadowCastingMode,true);
		addMember(l,"sharedMaterial",get_sharedMaterial,set_sharedMaterial,true);
		addMember(l,"sharedMaterials",get_sharedMaterials,set_sharedMaterials,true);
		addMember(l,"useLightProbes",get_useLightProbes,set_useLightProbes,true);
		// null means no constructor is registered. Component is passed after Renderer's own type,
		// linking this table to its base class.
		createTypeMetatable(l,null, typeof(UnityEngine.Renderer),typeof(UnityEngine.Component));
	}
}

using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Shader : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DisableKeyword_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.Shader.DisableKeyword(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EnableKeyword_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.Shader.EnableKeyword(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Find_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Shader.Find(a1);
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
	static public int IsKeywordEnabled_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Shader.IsKeywordEnabled(a1);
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
	static public int PropertyToID_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=UnityEngine.Shader.PropertyToID(a1);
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
	static public int SetGlobalColor_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
			UnityEngine.Shader.SetGlobalColor(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetGlobalFloat_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			UnityEngine.Shader.SetGlobalFloat(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetGlobalMatrix_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.Matrix4x4 a2;
			checkType(l,2,out a2);
			UnityEngine.Shader.SetGlobalMatrix(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetGlobalTexture_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.Texture a2;
			checkType(l,2,out a2);
			UnityEngine.Shader.SetGlobalTexture(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetGlobalVector_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.Vector4 a2;
			checkType(l,2,out a2);
			UnityEngine.Shader.SetGlobalVector(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_globalMaximumLOD(IntPtr l)
	{
		try
		{
			pushValue(l,UnityEngine.Shader.globalMaximumLOD);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_globalMaximumLOD(IntPtr l)
	{
		try
		{
			System.Int32 v;
			checkType(l,2,out v);
			UnityEngine.Shader.globalMaximumLOD=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isSupported(IntPtr l)
	{
		try
		{
			UnityEngine.Shader self=(UnityEngine.Shader)checkSelf(l);
			pushValue(l,self.isSupported);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maximumLOD(IntPtr l)
	{
		try
		{
			UnityEngine.Shader self=(UnityEngine.Shader)checkSelf(l);
			pushValue(l,self.maximumLOD);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maximumLOD(IntPtr l)
	{
		try
		{
			UnityEngine.Shader self=(UnityEngine.Shader)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.maximumLOD=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_renderQueue(IntPtr l)
	{
		try
		{
			UnityEngine.Shader self=(UnityEngine.Shader)checkSelf(l);
			pushValue(l,self.renderQueue);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Shader");
		addMember(l,DisableKeyword_s);
		addMember(l,EnableKeyword_s);
		addMember(l,Find_s);
		addMember(l,IsKeywordEnabled_s);
		addMember(l,PropertyToID_s);
		addMember(l,SetGlobalColor_s);
		addMember(l,SetGlobalFloat_s);
		addMember(l,SetGlobalMatrix_s);
		addMember(l,SetGlobalTexture_s);
		addMember(l,SetGlobalVector_s);
		addMember(l,"globalMaximumLOD",get_globalMaximumLOD,set_globalMaximumLOD,false);
		addMember(l,"isSupported",get_isSupported,null,true);
		addMember(l,"maximumLOD",get_maximumLOD,set_maximumLOD,true);
		addMember(l,"renderQueue",get_renderQueue,null,true);
		createTypeMetatable(l,null, typeof(UnityEngine.Shader),typeof(UnityEngine.Object));
	}
}

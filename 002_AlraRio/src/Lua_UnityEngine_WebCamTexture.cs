/*
 * Binds UnityEngine.WebCamTexture to Lua, so scripts can create a camera texture, start, pause and
 * stop capture, and read or change the device name, requested size and frame rate. constructor
 * chooses among three overloads by argument count. The pushed object is the self that Play, Pause,
 * Stop and the property callbacks read from slot 1. The static devices list needs no instance, and
 * reg names UnityEngine.Object as the base type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_WebCamTexture : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Shapes are checked by count from slot 2: a device name with width, height and frame
			// rate, then a device name alone, then nothing. A call such as
			// WebCamTexture(name,640,480,30) takes the first branch.
			if(matchType(l,argc,2,typeof(System.String),typeof(System.Int32),typeof(System.Int32),typeof(System.Int32)))
			{
				System.String a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				System.Int32 a3;
				checkType(l,4,out a3);
				System.Int32 a4;
				checkType(l,5,out a4);
				var ret=new UnityEngine.WebCamTexture(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.String)))
			{
				System.String a1;
				checkType(l,2,out a1);
				var ret=new UnityEngine.WebCamTexture(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2))
			{
				var ret=new UnityEngine.WebCamTexture();
				pushValue(l,ret);
				return 1;
			}
			// Two or three arguments, or a single non-string, fall through to this error.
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
	static public int Pause(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			// Pause, Play and Stop give back nothing, hence 0 results.
			self.Pause();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			self.Play();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			self.Stop();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_deviceName(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			pushValue(l,self.deviceName);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_deviceName(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			System.String v;
			// Setters read the new value from slot 2 because slot 1 holds the texture, which is a
			// class, so the assignment changes the Unity object itself.
			checkType(l,2,out v);
			self.deviceName=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_devices(IntPtr l)
	{
		try
		{
			// A static property, so no self is read; it is registered with the instance flag
			// false.
			pushValue(l,UnityEngine.WebCamTexture.devices);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isPlaying(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			pushValue(l,self.isPlaying);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_requestedFPS(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			pushValue(l,self.requestedFPS);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_requestedFPS(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// requestedFPS is a float here, while the four-argument constructor takes the rate as
			// an int, so a rate like 29.97 can be given only through this setter.
			self.requestedFPS=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_requestedHeight(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			pushValue(l,self.requestedHeight);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_requestedHeight(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.requestedHeight=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_requestedWidth(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			pushValue(l,self.requestedWidth);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_requestedWidth(IntPtr l)
	{
		try
		{
			UnityEngine.WebCamTexture self=(UnityEngine.WebCamTexture)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.requestedWidth=v;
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
		getTypeTable(l,"UnityEngine.WebCamTexture");
		addMember(l,Pause);
		addMember(l,Play);
		addMember(l,Stop);
		// deviceName and the three requested properties have both getter and setter, so Lua may
		// assign them. isPlaying and devices are read-only.
		addMember(l,"deviceName",get_deviceName,set_deviceName,true);
		addMember(l,"devices",get_devices,null,false);
		addMember(l,"isPlaying",get_isPlaying,null,true);
		addMember(l,"requestedFPS",get_requestedFPS,set_requestedFPS,true);
		addMember(l,"requestedHeight",get_requestedHeight,set_requestedHeight,true);
		addMember(l,"requestedWidth",get_requestedWidth,set_requestedWidth,true);
		// UnityEngine.Object is passed as the base type, so lookups this table cannot satisfy can
		// go on to that type's bindings.
		createTypeMetatable(l,constructor, typeof(UnityEngine.WebCamTexture),typeof(UnityEngine.Object));
	}
}

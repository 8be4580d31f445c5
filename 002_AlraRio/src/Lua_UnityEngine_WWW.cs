/*
 * Binds UnityEngine.WWW to Lua so scripts can start a web request, poll its state and read its
 * results. constructor picks between a URL-only request and a URL with post data and a header
 * dictionary. The object it pushes is then the self that the instance callbacks read from slot 1,
 * and properties such as progress, isDone, error, text and bytes are all read-only. EscapeURL_s is
 * a static helper that needs no request, and Dispose releases a request from Lua. Each callback
 * turns exceptions into Lua errors.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_WWW : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Overloads are told apart by the count and types of the arguments after slot 1. Three
			// (URL, byte[] post data, string-to-string header dictionary) are tried first, then
			// the URL alone.
			if(matchType(l,argc,2,typeof(System.String),typeof(System.Byte[]),typeof(System.Collections.Generic.Dictionary<System.String,System.String>)))
			{
				System.String a1;
				checkType(l,2,out a1);
				System.Byte[] a2;
				checkType(l,3,out a2);
				System.Collections.Generic.Dictionary<System.String,System.String> a3;
				checkType(l,4,out a3);
				var ret=new UnityEngine.WWW(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.String)))
			{
				System.String a1;
				checkType(l,2,out a1);
				var ret=new UnityEngine.WWW(a1);
				pushValue(l,ret);
				return 1;
			}
			// Reached for any other shape, such as a URL with only a body, since no two-argument
			// overload is bound.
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
	static public int Dispose(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			// Dispose gives back nothing, so 0 results are reported to Lua.
			self.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EscapeURL_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Static, so matching starts at slot 1. A string plus an Encoding uses that encoding;
			// a lone string goes to the one-argument overload.
			if(matchType(l,argc,1,typeof(System.String),typeof(System.Text.Encoding)))
			{
				System.String a1;
				checkType(l,1,out a1);
				System.Text.Encoding a2;
				checkType(l,2,out a2);
				var ret=UnityEngine.WWW.EscapeURL(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				var ret=UnityEngine.WWW.EscapeURL(a1);
				pushValue(l,ret);
				return 1;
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
	static public int GetAudioClip(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// The three-argument form is tested before the two-argument one. Its third value is
			// read with checkEnum rather than checkType because AudioType is an enum.
			if(matchType(l,argc,2,typeof(System.Boolean),typeof(System.Boolean),typeof(UnityEngine.AudioType)))
			{
				UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
				System.Boolean a1;
				checkType(l,2,out a1);
				System.Boolean a2;
				checkType(l,3,out a2);
				UnityEngine.AudioType a3;
				checkEnum(l,4,out a3);
				var ret=self.GetAudioClip(a1,a2,a3);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Boolean),typeof(System.Boolean)))
			{
				UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
				System.Boolean a1;
				checkType(l,2,out a1);
				System.Boolean a2;
				checkType(l,3,out a2);
				var ret=self.GetAudioClip(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			// A call with fewer than two booleans, or more than three arguments after self, ends
			// here.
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
	static public int get_assetBundle(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			// Each getter reads the property at the moment of the call, so values such as progress
			// and bytesDownloaded change between polls while the request runs.
			pushValue(l,self.assetBundle);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bytes(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			pushValue(l,self.bytes);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bytesDownloaded(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			pushValue(l,self.bytesDownloaded);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_error(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			pushValue(l,self.error);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isDone(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			pushValue(l,self.isDone);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_progress(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			// progress is a float that Unity reports from 0 to 1.
			pushValue(l,self.progress);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_responseHeaders(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			pushValue(l,self.responseHeaders);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_size(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			pushValue(l,self.size);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_text(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			pushValue(l,self.text);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_texture(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			pushValue(l,self.texture);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_url(IntPtr l)
	{
		try
		{
			UnityEngine.WWW self=(UnityEngine.WWW)checkSelf(l);
			pushValue(l,self.url);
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
		// Every property is per-instance with a null setter, so none can be assigned from Lua.
		// Passing constructor to createTypeMetatable is what makes calling the type table in Lua
		// create a request.
		getTypeTable(l,"UnityEngine.WWW");
		addMember(l,Dispose);
		addMember(l,EscapeURL_s);
		addMember(l,GetAudioClip);
		addMember(l,"assetBundle",get_assetBundle,null,true);
		addMember(l,"bytes",get_bytes,null,true);
		addMember(l,"bytesDownloaded",get_bytesDownloaded,null,true);
		addMember(l,"error",get_error,null,true);
		addMember(l,"isDone",get_isDone,null,true);
		addMember(l,"progress",get_progress,null,true);
		addMember(l,"responseHeaders",get_responseHeaders,null,true);
		addMember(l,"size",get_size,null,true);
		addMember(l,"text",get_text,null,true);
		addMember(l,"texture",get_texture,null,true);
		addMember(l,"url",get_url,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.WWW));
	}
}

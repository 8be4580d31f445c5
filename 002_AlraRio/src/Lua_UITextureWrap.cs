/*
 * Exposes the static members of UITextureWrap to Lua scripts through SLua, using the same pattern
 * as the sprite bindings. Arguments are read from stack positions starting at 1 and passed to the
 * same-named UITextureWrap method; any result is pushed, and the callback returns the count.
 * Failures surface in Lua as errors carrying the exception text. Several callbacks hand Lua
 * functions or asset references from the script to UITextureWrap. reg must run to publish all of
 * them under the UITextureWrap table, with UIWidgetWrap as the parent type.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;

public class Lua_UITextureWrap : LuaObject
{
	/// <summary>
	/// Ignores any stack arguments, creates a UITextureWrap with its parameterless constructor and
	/// pushes it as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			UITextureWrap o;
			o=new UITextureWrap();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes two integers and a string. The integer from UITextureWrap.CreateAsChild is the single
	/// Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateAsChild_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			string c;
			checkType(l,3,out c);
			int o=UITextureWrap.CreateAsChild(a,b,c);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextureN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			AssetReference c;
			// Position 3 must convert to an AssetReference object, and position 5 to an
			// AssetResourceType enum read by checkEnum. A string at position 4 sits between them.
			checkType(l,3,out c);
			string d;
			checkType(l,4,out d);
			// This local named e holds the enum. The catch clause's e is a separate variable in
			// its own scope.
			AssetResourceType e;
			checkEnum(l,5,out e);
			UITextureWrap.SetTextureN(a,b,c,d,e);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTexture_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			AssetReference c;
			checkType(l,3,out c);
			string d;
			checkType(l,4,out d);
			AssetResourceType e;
			checkEnum(l,5,out e);
			UITextureWrap.SetTexture(a,b,c,d,e);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads the same five positions as SetTextureN, except that position 3 is a plain string
	/// rather than an AssetReference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextureAsyncN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			string c;
			checkType(l,3,out c);
			string d;
			checkType(l,4,out d);
			AssetResourceType e;
			checkEnum(l,5,out e);
			UITextureWrap.SetTextureAsyncN(a,b,c,d,e);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextureAsync_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			string c;
			checkType(l,3,out c);
			string d;
			checkType(l,4,out d);
			AssetResourceType e;
			checkEnum(l,5,out e);
			UITextureWrap.SetTextureAsync(a,b,c,d,e);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The third argument is a boolean flag, forwarded unchanged to UITextureWrap.ClearTextureN.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearTextureN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			bool c;
			checkType(l,3,out c);
			UITextureWrap.ClearTextureN(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearTexture_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			bool c;
			checkType(l,3,out c);
			UITextureWrap.ClearTexture(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetSizeN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			UITextureWrap.ResetSizeN(a,b);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetSize_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			UITextureWrap.ResetSize(a,b);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This method has no N variant here. It reads two integers and pushes the Vector2 from
	/// UITextureWrap.GetTextureSize as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTextureSize_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			UnityEngine.Vector2 o=UITextureWrap.GetTextureSize(a,b);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetShaderN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			string c;
			checkType(l,3,out c);
			UITextureWrap.SetShaderN(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetShader_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			string c;
			checkType(l,3,out c);
			UITextureWrap.SetShader(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEncodedTexture_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			// The byte array returned by UITextureWrap.GetEncodedTexture is pushed as the one Lua
			// result.
			System.Byte[] o=UITextureWrap.GetEncodedTexture(a,b);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasTexture_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			// Pushes the boolean from UITextureWrap.HasTexture, so Lua receives true or false.
			bool o=UITextureWrap.HasTexture(a,b);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextureFromUrl_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			string c;
			checkType(l,3,out c);
			LuaFunction d;
			// The fourth argument is taken as a LuaFunction, a handle on a script function.
			// UITextureWrap.SetTextureFromUrl receives it along with the string at position 3.
			// This wrapper itself pushes nothing and returns 0.
			checkType(l,4,out d);
			UITextureWrap.SetTextureFromUrl(a,b,c,d);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextureByAnchor_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			float c;
			checkType(l,3,out c);
			float d;
			checkType(l,4,out d);
			float e;
			checkType(l,5,out e);
			float f;
			checkType(l,6,out f);
			// Positions 3 to 6 hold four floats, passed in order as the last four parameters of
			// UITextureWrap.SetTextureByAnchor.
			UITextureWrap.SetTextureByAnchor(a,b,c,d,e,f);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetOrDownloadTextureByUrl_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			string c;
			checkType(l,3,out c);
			string d;
			checkType(l,4,out d);
			string e;
			checkType(l,5,out e);
			LuaFunction f;
			// Three strings at positions 3 to 5 are followed by a LuaFunction at position 6, the
			// last of the six arguments.
			checkType(l,6,out f);
			UITextureWrap.SetOrDownloadTextureByUrl(a,b,c,d,e,f);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRawSize_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			// Pushes the Vector2 from UITextureWrap.GetRawSize as one value, as GetTextureSize
			// does for its own call.
			UnityEngine.Vector2 o=UITextureWrap.GetRawSize(a,b);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Opens the UITextureWrap type table and adds each callback defined above to it before the
	/// metatable is completed.
	/// </summary>
	static public void reg(IntPtr l)
	{
		getTypeTable(l,"UITextureWrap");
		addMember(l,CreateAsChild_s);
		addMember(l,SetTextureN_s);
		addMember(l,SetTexture_s);
		addMember(l,SetTextureAsyncN_s);
		addMember(l,SetTextureAsync_s);
		addMember(l,ClearTextureN_s);
		addMember(l,ClearTexture_s);
		addMember(l,ResetSizeN_s);
		addMember(l,ResetSize_s);
		addMember(l,GetTextureSize_s);
		addMember(l,SetShaderN_s);
		addMember(l,SetShader_s);
		addMember(l,GetEncodedTexture_s);
		addMember(l,HasTexture_s);
		addMember(l,SetTextureFromUrl_s);
		addMember(l,SetTextureByAnchor_s);
		addMember(l,SetOrDownloadTextureByUrl_s);
		addMember(l,GetRawSize_s);
		// Completes the type last, after all members are added, with the constructor callback and
		// UIWidgetWrap as the parent type.
		createTypeMetatable(l,constructor, typeof(UITextureWrap),typeof(UIWidgetWrap));
	}
}

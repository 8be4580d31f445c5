/*
 * Wraps text assets for Lua: construction, the string form, the raw bytes and the text content.
 * The constructor picks an overload by argument pattern, and the other wrappers read the asset
 * from slot 1 through checkSelf. reg registers bytes and text without setters and names Object as
 * the parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_TextAsset : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Arguments are matched from slot 2, so slot 1 does not count as a constructor
			// argument. A string there selects the TextAsset(string) overload.
			if(matchType(l,argc,2,typeof(System.String)))
			{
				System.String a1;
				checkType(l,2,out a1);
				var ret=new UnityEngine.TextAsset(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2))
			{
				var ret=new UnityEngine.TextAsset();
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
	/// <summary>
	/// reg registers this under the name ToString, so Lua calls it as a method on the asset and
	/// gets back one string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ToString(IntPtr l)
	{
		try
		{
			UnityEngine.TextAsset self=(UnityEngine.TextAsset)checkSelf(l);
			var ret=self.ToString();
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
	static public int get_bytes(IntPtr l)
	{
		try
		{
			UnityEngine.TextAsset self=(UnityEngine.TextAsset)checkSelf(l);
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
	static public int get_text(IntPtr l)
	{
		try
		{
			UnityEngine.TextAsset self=(UnityEngine.TextAsset)checkSelf(l);
			pushValue(l,self.text);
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
		getTypeTable(l,"UnityEngine.TextAsset");
		addMember(l,ToString);
		addMember(l,"bytes",get_bytes,null,true);
		addMember(l,"text",get_text,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.TextAsset),typeof(UnityEngine.Object));
	}
}

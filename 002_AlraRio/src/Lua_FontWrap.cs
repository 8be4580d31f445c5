/*
 * Lets Lua swap fonts through six static FontWrap calls. ReplaceAllLabelUIFont,
 * ReplaceGameObjectFont and ReplaceLabelUIFont each take two integers, an AssetReference and a
 * string. ReplaceBundleFont takes two AssetReference-and-string pairs, ReplaceSystemFont one pair,
 * and SetFontFontNames an AssetReference and two strings. Each reads its arguments from slot 1
 * onward, forwards them unchanged and returns nothing.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_FontWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new FontWrap();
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
	static public int ReplaceAllLabelUIFont_s(IntPtr l)
	{
		try
		{
			// The wrapper converts nothing: the integers, AssetReference and string reach FontWrap
			// exactly as read.
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			AssetReference a3;
			// Slot 3 is the AssetReference and slot 4 the string, so ReplaceAllLabelUIFont(1, 2,
			// ref, "x") gives a1 = 1, a2 = 2, a3 = ref and a4 = "x".
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			FontWrap.ReplaceAllLabelUIFont(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaceBundleFont_s(IntPtr l)
	{
		try
		{
			// ReplaceBundleFont reads two AssetReference-and-string pairs, from slots 1–2 and 3–4,
			// and passes them in that order.
			AssetReference a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			AssetReference a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			FontWrap.ReplaceBundleFont(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaceGameObjectFont_s(IntPtr l)
	{
		try
		{
			// Same layout as ReplaceAllLabelUIFont; only the FontWrap method called differs.
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			AssetReference a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			FontWrap.ReplaceGameObjectFont(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaceLabelUIFont_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			AssetReference a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			FontWrap.ReplaceLabelUIFont(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaceSystemFont_s(IntPtr l)
	{
		try
		{
			// The shortest variant: one AssetReference in slot 1 and one string in slot 2.
			AssetReference a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			FontWrap.ReplaceSystemFont(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFontFontNames_s(IntPtr l)
	{
		try
		{
			AssetReference a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// The two strings in slots 2 and 3 are passed in order, so swapping them in a script
			// swaps them here too.
			System.String a3;
			checkType(l,3,out a3);
			FontWrap.SetFontFontNames(a1,a2,a3);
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
		// addMember drops each _s suffix, so scripts call FontWrap.ReplaceSystemFont and so on.
		getTypeTable(l,"FontWrap");
		addMember(l,ReplaceAllLabelUIFont_s);
		addMember(l,ReplaceBundleFont_s);
		addMember(l,ReplaceGameObjectFont_s);
		addMember(l,ReplaceLabelUIFont_s);
		addMember(l,ReplaceSystemFont_s);
		addMember(l,SetFontFontNames_s);
		createTypeMetatable(l,constructor, typeof(FontWrap));
	}
}

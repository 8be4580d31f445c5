/*
 * Binds the static members of UILabelWrap into Lua. Several operations come in two forms: a plain
 * one whose first two arguments are integers, and an N form whose second argument is a string;
 * both forward their arguments unchanged to the UILabelWrap method of the same name. Callbacks
 * that return a value push it and return 1, with enum results sent as integers through pushEnum;
 * the rest return 0. reg adds each callback as a static function of the UILabelWrap table and
 * links the table to UIWidgetWrap as its parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UILabelWrap : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UILabelWrap();
			pushValue(l,ret);
			// This is the only callback that creates an object; the rest are static and read no
			// self, so slot 1 holds their first argument.
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddLabelEffectOneByOneN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// The N form reads a string from slot 2 where AddLabelEffectOneByOne_s below reads an
			// integer; both push the wrapped method's result as their one return value.
			var ret=UILabelWrap.AddLabelEffectOneByOneN(a1,a2);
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
	static public int AddLabelEffectOneByOne_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UILabelWrap.AddLabelEffectOneByOne(a1,a2);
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
	static public int Anim_TweenLabelIntVal_s(IntPtr l)
	{
		try
		{
			// Arguments are read in order from slots 1 to 9: a script call
			// Anim_TweenLabelIntVal(1, 2, "s", 0.5, 1.5, 10, 20, e, f) gives a1=1, a2=2, a3="s",
			// a4=0.5, a5=1.5, a6=10, a7=20, a8 cast from the number e to UTweenEaseType, and a9
			// the function f.
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			System.Int32 a6;
			checkType(l,6,out a6);
			System.Int32 a7;
			checkType(l,7,out a7);
			UTweenEaseType a8;
			checkEnum(l,8,out a8);
			SLua.LuaFunction a9;
			checkType(l,9,out a9);
			// Nothing is pushed back, so the script gets no result from this call; the function in
			// a9 is the only script callback that UILabelWrap receives.
			UILabelWrap.Anim_TweenLabelIntVal(a1,a2,a3,a4,a5,a6,a7,a8,a9);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAlignment_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UILabelWrap.GetAlignment(a1,a2);
			// The result is an enum pushed as its integer value, the same form in which
			// SetAlignment_s reads its third argument back with checkEnum.
			pushEnum(l,(int)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFontSize_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UILabelWrap.GetFontSize(a1,a2);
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
	static public int GetFontStyle_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UILabelWrap.GetFontStyle(a1,a2);
			// As in GetAlignment_s, the font style reaches Lua as an integer, not a name.
			pushEnum(l,(int)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetText_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UILabelWrap.GetText(a1,a2);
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
	static public int HasCharacter_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			// Unlike Lua_UILabel.HasCharacter, no label arrives as self: two integers come first
			// and the string is in slot 3.
			var ret=UILabelWrap.HasCharacter(a1,a2,a3);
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
	static public int SetAlignmentN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			NGUIText.Alignment a3;
			// The N setters match their plain twins except in slot 2: SetAlignmentN(5, "x", a)
			// forwards a1=5, a2="x" and a3 cast from a.
			checkEnum(l,3,out a3);
			UILabelWrap.SetAlignmentN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAlignment_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			NGUIText.Alignment a3;
			checkEnum(l,3,out a3);
			UILabelWrap.SetAlignment(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetEncode_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			UILabelWrap.SetEncode(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFontEffect_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UILabel.Effect a3;
			checkEnum(l,3,out a3);
			UnityEngine.Vector4 a4;
			// Slot 4 is read as a UnityEngine.Vector4 after the effect enum in slot 3; being a
			// struct, it goes to SetFontEffect by value, so later changes on the Lua side do not
			// affect it.
			checkType(l,4,out a4);
			UILabelWrap.SetFontEffect(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFontSizeN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			UILabelWrap.SetFontSizeN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFontSize_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			UILabelWrap.SetFontSize(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFontStyleN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			UnityEngine.FontStyle a3;
			checkEnum(l,3,out a3);
			UILabelWrap.SetFontStyleN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFontStyle_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UnityEngine.FontStyle a3;
			checkEnum(l,3,out a3);
			UILabelWrap.SetFontStyle(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSymbolStyleN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			NGUIText.SymbolStyle a3;
			checkEnum(l,3,out a3);
			UILabelWrap.SetSymbolStyleN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSymbolStyle_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			NGUIText.SymbolStyle a3;
			checkEnum(l,3,out a3);
			UILabelWrap.SetSymbolStyle(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextKeyN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			UILabelWrap.SetTextKeyN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextKey_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			// SetTextKey_s and SetText_s read identical argument types; only the UILabelWrap
			// method they forward to differs.
			UILabelWrap.SetTextKey(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			UILabelWrap.SetTextN(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetText_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			UILabelWrap.SetText(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetWidth_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			UILabelWrap.SetWidth(a1,a2,a3);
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
		// getTypeTable leaves the UILabelWrap table on the stack for the addMember calls below,
		// and createTypeMetatable must come last to finish it. Each _s suffix is dropped from the
		// Lua name, so scripts call UILabelWrap.SetText(...).
		getTypeTable(l,"UILabelWrap");
		addMember(l,AddLabelEffectOneByOneN_s);
		addMember(l,AddLabelEffectOneByOne_s);
		addMember(l,Anim_TweenLabelIntVal_s);
		addMember(l,GetAlignment_s);
		addMember(l,GetFontSize_s);
		addMember(l,GetFontStyle_s);
		addMember(l,GetText_s);
		addMember(l,HasCharacter_s);
		addMember(l,SetAlignmentN_s);
		addMember(l,SetAlignment_s);
		addMember(l,SetEncode_s);
		addMember(l,SetFontEffect_s);
		addMember(l,SetFontSizeN_s);
		addMember(l,SetFontSize_s);
		addMember(l,SetFontStyleN_s);
		addMember(l,SetFontStyle_s);
		addMember(l,SetSymbolStyleN_s);
		addMember(l,SetSymbolStyle_s);
		addMember(l,SetTextKeyN_s);
		addMember(l,SetTextKey_s);
		addMember(l,SetTextN_s);
		addMember(l,SetText_s);
		addMember(l,SetWidth_s);
		// Passing typeof(UIWidgetWrap) as the parent links the tables, so UILabelWrap in Lua also
		// reaches the members registered for UIWidgetWrap.
		createTypeMetatable(l,constructor, typeof(UILabelWrap),typeof(UIWidgetWrap));
	}
}

/*
 * Exposes UILabel instances to Lua through SLua. reg opens the UILabel type table, adds two
 * instance methods and one getter/setter pair per property, then creates the metatable with
 * MonoBehaviour as the parent type. Instance callbacks take the label from slot 1 with checkSelf
 * and any argument from slot 2; getters push one value and return 1, while setters and
 * MakePixelPerfect return 0. Enum-typed properties cross as integers through pushEnum and
 * checkEnum. NeedConvertToTW is the only static property: its callbacks never read a label, and it
 * is registered with the instance flag off.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UILabel : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasCharacter(IntPtr l)
	{
		try
		{
			// checkSelf yields the object in slot 1, which for label:HasCharacter(s) is the label;
			// if that object is not a UILabel, the cast throws InvalidCastException and the catch
			// turns it into a Lua error.
			UILabel self=(UILabel)checkSelf(l);
			System.String a1;
			// The first real argument sits in slot 2 because slot 1 is the label:
			// label:HasCharacter("A") gives self=label and a1="A", and the result is pushed as one
			// value.
			checkType(l,2,out a1);
			var ret=self.HasCharacter(a1);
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
	static public int MakePixelPerfect(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			// MakePixelPerfect gives nothing back, so nothing is pushed and 0 is returned.
			self.MakePixelPerfect();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_alignment(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			// pushEnum sends the alignment as its integer value, so Lua sees a number rather than
			// a name; set_alignment takes the same number back through checkEnum and casts it to
			// NGUIText.Alignment.
			pushEnum(l,(int)self.alignment);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_alignment(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			NGUIText.Alignment v;
			// Setters receive the label in slot 1 and the new value in slot 2, as SLua passes them
			// for an assignment such as label.alignment = v; every setter in this class reads its
			// value from slot 2.
			checkEnum(l,2,out v);
			// The value goes straight to the UILabel property, so any validation or refresh on
			// change is whatever that property's setter does.
			self.alignment=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bitmapFont(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,self.bitmapFont);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bitmapFont(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			UIFont v;
			checkType(l,2,out v);
			self.bitmapFont=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_effectColor(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,self.effectColor);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_effectColor(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Color v;
			// UnityEngine.Color is a struct, so the label gets its own copy of the value read from
			// slot 2, and later changes to the Lua value do not reach it.
			checkType(l,2,out v);
			self.effectColor=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_effectStyle(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushEnum(l,(int)self.effectStyle);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_effectStyle(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			UILabel.Effect v;
			checkEnum(l,2,out v);
			self.effectStyle=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fontSize(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,self.fontSize);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fontSize(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			System.Int32 v;
			// The integer from Lua is assigned as it is; any limits on the size are those of the
			// UILabel.fontSize property itself.
			checkType(l,2,out v);
			self.fontSize=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fontStyle(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushEnum(l,(int)self.fontStyle);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fontStyle(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.FontStyle v;
			checkEnum(l,2,out v);
			self.fontStyle=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mainTexture(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,self.mainTexture);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mainTexture(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Texture v;
			checkType(l,2,out v);
			self.mainTexture=v;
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
			UILabel self=(UILabel)checkSelf(l);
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
			UILabel self=(UILabel)checkSelf(l);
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
	static public int get_maxLineCount(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,self.maxLineCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maxLineCount(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.maxLineCount=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_multiLine(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,self.multiLine);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_multiLine(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.multiLine=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_overflowMethod(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushEnum(l,(int)self.overflowMethod);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_overflowMethod(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			UILabel.Overflow v;
			checkEnum(l,2,out v);
			self.overflowMethod=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_spacingX(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,self.spacingX);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_spacingX(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.spacingX=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_spacingY(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,self.spacingY);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_spacingY(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.spacingY=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_supportEncoding(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,self.supportEncoding);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_supportEncoding(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.supportEncoding=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_symbolStyle(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushEnum(l,(int)self.symbolStyle);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_symbolStyle(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			NGUIText.SymbolStyle v;
			checkEnum(l,2,out v);
			self.symbolStyle=v;
			return 0;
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
			UILabel self=(UILabel)checkSelf(l);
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
	static public int set_text(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// The string is assigned through the UILabel.text property, so any processing of it
			// happens inside that property, not here.
			self.text=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_trueTypeFont(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,self.trueTypeFont);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_trueTypeFont(IntPtr l)
	{
		try
		{
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Font v;
			checkType(l,2,out v);
			self.trueTypeFont=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NeedConvertToTW(IntPtr l)
	{
		try
		{
			// No checkSelf here: the flag is a static member of UILabel, so it reads one value
			// shared by every label.
			pushValue(l,UILabel.NeedConvertToTW);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NeedConvertToTW(IntPtr l)
	{
		try
		{
			System.Boolean v;
			// The value is still read from slot 2, where SLua places an assigned value, and slot 1
			// is not read; the assignment changes the flag for all labels at once.
			checkType(l,2,out v);
			UILabel.NeedConvertToTW=v;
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
		// getTypeTable leaves the UILabel table on the Lua stack; every addMember call below
		// writes into it, and createTypeMetatable must come last to finish the type.
		getTypeTable(l,"UILabel");
		// HasCharacter and MakePixelPerfect lack the _s suffix, so addMember files them as
		// instance methods that are called with a colon on a label, as in
		// label:MakePixelPerfect().
		addMember(l,HasCharacter);
		addMember(l,MakePixelPerfect);
		// Each property entry gives a Lua name, its getter and its setter; the trailing true marks
		// it as an instance property, which is why both callbacks start with checkSelf.
		addMember(l,"alignment",get_alignment,set_alignment,true);
		addMember(l,"bitmapFont",get_bitmapFont,set_bitmapFont,true);
		addMember(l,"effectColor",get_effectColor,set_effectColor,true);
		addMember(l,"effectStyle",get_effectStyle,set_effectStyle,true);
		addMember(l,"fontSize",get_fontSize,set_fontSize,true);
		addMember(l,"fontStyle",get_fontStyle,set_fontStyle,true);
		addMember(l,"mainTexture",get_mainTexture,set_mainTexture,true);
		addMember(l,"material",get_material,set_material,true);
		addMember(l,"maxLineCount",get_maxLineCount,set_maxLineCount,true);
		addMember(l,"multiLine",get_multiLine,set_multiLine,true);
		addMember(l,"overflowMethod",get_overflowMethod,set_overflowMethod,true);
		addMember(l,"spacingX",get_spacingX,set_spacingX,true);
		addMember(l,"spacingY",get_spacingY,set_spacingY,true);
		addMember(l,"supportEncoding",get_supportEncoding,set_supportEncoding,true);
		addMember(l,"symbolStyle",get_symbolStyle,set_symbolStyle,true);
		addMember(l,"text",get_text,set_text,true);
		addMember(l,"trueTypeFont",get_trueTypeFont,set_trueTypeFont,true);
		// false registers NeedConvertToTW on the type itself, matching its callbacks that skip
		// checkSelf.
		addMember(l,"NeedConvertToTW",get_NeedConvertToTW,set_NeedConvertToTW,false);
		// null means no constructor is registered for UILabel here;
		// typeof(UnityEngine.MonoBehaviour) as the parent lets lookups fall back to the members
		// registered for MonoBehaviour.
		createTypeMetatable(l,null, typeof(UILabel),typeof(UnityEngine.MonoBehaviour));
	}
}

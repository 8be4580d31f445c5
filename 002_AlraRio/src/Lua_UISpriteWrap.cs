/*
 * Exposes the static members of UISpriteWrap to Lua scripts through SLua. Each callback reads its
 * arguments from the Lua stack by position, starting at 1, and converts them with checkType or
 * checkEnum. It then forwards them to the UISpriteWrap method of the same name, pushes any result,
 * and returns how many values it pushed. Any exception raised along the way is turned into a Lua
 * error that carries the exception text. Scripts can only call these after reg has run on a Lua
 * state, because reg builds the UISpriteWrap type table and links it to UIWidgetWrap.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;

public class Lua_UISpriteWrap : LuaObject
{
	/// <summary>
	/// Called when Lua constructs the type. It ignores any stack arguments, builds a UISpriteWrap
	/// with its parameterless constructor and pushes it as the single return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			UISpriteWrap o;
			o=new UISpriteWrap();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			// Reports the failure to Lua as an error whose message is e.ToString(). The script
			// therefore sees the exception type, message and stack trace instead of a C# exception
			// escaping through the native callback.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes two integers and then a string (positions 1 to 3). The integer returned by
	/// UISpriteWrap.CreateAsChild is pushed back, so the Lua call yields exactly one value.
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
			int o=UISpriteWrap.CreateAsChild(a,b,c);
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
	/// Each variant ending in N takes a string as its second argument where the matching unsuffixed
	/// method takes an integer. Otherwise the pair read and forward the same arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSpriteNameN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			string c;
			checkType(l,3,out c);
			UISpriteWrap.SetSpriteNameN(a,b,c);
			// Returning 0 tells Lua the call produced no values, since this setter pushes nothing.
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSpriteName_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			string c;
			checkType(l,3,out c);
			UISpriteWrap.SetSpriteName(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads an integer and a string, then pushes the string returned by
	/// UISpriteWrap.GetSpriteNameN as the single Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSpriteNameN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			string o=UISpriteWrap.GetSpriteNameN(a,b);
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
	static public int GetSpriteName_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			string o=UISpriteWrap.GetSpriteName(a,b);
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
	static public int SetAltas_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			string c;
			checkType(l,3,out c);
			UISpriteWrap.SetAltas(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the UIAtlas that UISpriteWrap.GetSpriteAtlas returns for the two integer arguments as
	/// the one Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSpriteAtlas_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			UIAtlas o=UISpriteWrap.GetSpriteAtlas(a,b);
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
	static public int SetSpriteAtlas_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			UIAtlas c;
			// The third argument must convert to a UIAtlas object, so this call uses the generic
			// checkType rather than the primitive overloads used for the integers.
			checkType<UIAtlas>(l,3,out c);
			UISpriteWrap.SetSpriteAtlas(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike SetSpriteAtlas, this method reads its third argument as an integer rather than a
	/// UIAtlas object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSpriteAtlas2_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			int c;
			checkType(l,3,out c);
			UISpriteWrap.SetSpriteAtlas2(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetGaugeValueN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			UIBasicSprite.FillDirection c;
			// The fill direction arrives as an enum value at position 3 and is read with
			// checkEnum. A float at position 4 follows it.
			checkEnum(l,3,out c);
			float d;
			checkType(l,4,out d);
			UISpriteWrap.SetGaugeValueN(a,b,c,d);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetGaugeValue_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			UIBasicSprite.FillDirection c;
			checkEnum(l,3,out c);
			float d;
			checkType(l,4,out d);
			UISpriteWrap.SetGaugeValue(a,b,c,d);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTypeN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			UIBasicSprite.Type c;
			checkEnum(l,3,out c);
			UISpriteWrap.SetTypeN(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetType_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			UIBasicSprite.Type c;
			checkEnum(l,3,out c);
			UISpriteWrap.SetType(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAtlasSizeN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			// The Vector2 from UISpriteWrap.GetAtlasSizeN is pushed as one value, so Lua receives
			// a single vector rather than two separate numbers.
			UnityEngine.Vector2 o=UISpriteWrap.GetAtlasSizeN(a,b);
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
	static public int GetAtlasSize_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			UnityEngine.Vector2 o=UISpriteWrap.GetAtlasSize(a,b);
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
	static public int ResetSizeN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			UISpriteWrap.ResetSizeN(a,b);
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
			UISpriteWrap.ResetSize(a,b);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetSizeByHeightN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			UISpriteWrap.ResetSizeByHeightN(a,b);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetSizeByHeight_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			UISpriteWrap.ResetSizeByHeight(a,b);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFillAmountN_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			string b;
			checkType(l,2,out b);
			double c;
			// The third argument is read as a double, not the float the gauge setters use, and is
			// passed straight to UISpriteWrap.SetFillAmountN.
			checkType(l,3,out c);
			UISpriteWrap.SetFillAmountN(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFillAmount_s(IntPtr l)
	{
		try
		{
			int a;
			checkType(l,1,out a);
			int b;
			checkType(l,2,out b);
			double c;
			checkType(l,3,out c);
			UISpriteWrap.SetFillAmount(a,b,c);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers every callback above on the Lua state. It opens the UISpriteWrap type table, adds
	/// each function to it, then completes the metatable.
	/// </summary>
	static public void reg(IntPtr l)
	{
		getTypeTable(l,"UISpriteWrap");
		addMember(l,CreateAsChild_s);
		addMember(l,SetSpriteNameN_s);
		addMember(l,SetSpriteName_s);
		addMember(l,GetSpriteNameN_s);
		addMember(l,GetSpriteName_s);
		addMember(l,SetAltas_s);
		addMember(l,GetSpriteAtlas_s);
		addMember(l,SetSpriteAtlas_s);
		addMember(l,SetSpriteAtlas2_s);
		addMember(l,SetGaugeValueN_s);
		addMember(l,SetGaugeValue_s);
		addMember(l,SetTypeN_s);
		addMember(l,SetType_s);
		addMember(l,GetAtlasSizeN_s);
		addMember(l,GetAtlasSize_s);
		addMember(l,ResetSizeN_s);
		addMember(l,ResetSize_s);
		addMember(l,ResetSizeByHeightN_s);
		addMember(l,ResetSizeByHeight_s);
		addMember(l,SetFillAmountN_s);
		addMember(l,SetFillAmount_s);
		// Runs last so that every member added above is already in the table. The constructor
		// callback handles construction from Lua, and UIWidgetWrap is passed as the parent type of
		// this metatable.
		createTypeMetatable(l,constructor, typeof(UISpriteWrap),typeof(UIWidgetWrap));
	}
}

/*
 * Binds the static members of UIInputWrap into Lua. reg opens the UIInputWrap type table, adds
 * each _s callback as a function of that table, and then creates the metatable with UIControlWrap
 * as its parent type. Each callback reads its arguments from stack slot 1 upward, forwards them
 * unchanged to the UIInputWrap method of the same name, and pushes at most one result: getters
 * return 1 and setters 0. Enum arguments arrive as numbers, which scripts can take from the
 * UIInput.InputType and UIInput.Validation tables.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UIInputWrap : LuaObject
{
	/// <summary>
	/// MonoPInvokeCallback lets the runtime hand this static method to native Lua as a C function
	/// pointer, which ahead-of-time compiled platforms require; each callback below carries it for
	/// that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new UIInputWrap();
			pushValue(l,ret);
			// Only one value, the new UIInputWrap, is on the stack, so 1 is returned and Lua reads
			// exactly that many results.
			return 1;
		}
		catch (Exception e)
		{
			// An exception from the wrapped call becomes a Lua error carrying the full exception
			// text, so the failure reaches the calling script instead of unwinding across the
			// native call; the 0 means no results.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddOnChange_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			// Slot 3 is read as an SLua.LuaFunction and forwarded; this callback keeps no
			// reference to it, so when it runs is decided by UIInputWrap.AddOnChange.
			checkType(l,3,out a3);
			UIInputWrap.AddOnChange(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddOnSubmit_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			// Same shape as AddOnChange_s; the two differ only in which UIInputWrap method
			// receives the function.
			checkType(l,3,out a3);
			UIInputWrap.AddOnSubmit(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCursorPosition_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Getter pattern: the wrapped method's return value is pushed and 1 is returned,
			// whereas the matching setter, SetCursorPosition_s, pushes nothing and returns 0.
			var ret=UIInputWrap.GetCursorPosition(a1,a2);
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
	static public int GetDefaultText_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIInputWrap.GetDefaultText(a1,a2);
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
	static public int GetSelectionEnd_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIInputWrap.GetSelectionEnd(a1,a2);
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
	static public int GetSelectionStart_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIInputWrap.GetSelectionStart(a1,a2);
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
	static public int GetStripValue_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIInputWrap.GetStripValue(a1,a2);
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
	static public int GetValue_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIInputWrap.GetValue(a1,a2);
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
	static public int IsSelected_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=UIInputWrap.IsSelected(a1,a2);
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
	static public int SetCharacterLimit_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			UIInputWrap.SetCharacterLimit(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCursorPosition_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			UIInputWrap.SetCursorPosition(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDefaultText_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			UIInputWrap.SetDefaultText(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetInputType_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UIInput.InputType a3;
			// checkEnum reads slot 3 as a number and casts it to UIInput.InputType, so scripts can
			// pass the named numbers from the UIInput.InputType table, such as
			// UIInput.InputType.Password.
			checkEnum(l,3,out a3);
			UIInputWrap.SetInputType(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRegexValue_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			UIInputWrap.SetRegexValue(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSelected_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			UIInputWrap.SetSelected(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSelectionEnd_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			UIInputWrap.SetSelectionEnd(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSelectionStart_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			UIInputWrap.SetSelectionStart(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetValidation_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UIInput.Validation a3;
			// Same conversion for UIInput.Validation; the values scripts can name come from the
			// UIInput.Validation enum table.
			checkEnum(l,3,out a3);
			UIInputWrap.SetValidation(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetValue_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			UIInputWrap.SetValue(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StripSymbols_s(IntPtr l)
	{
		try
		{
			System.String a1;
			// Unlike every other callback here, this one takes a single string in slot 1 and no
			// leading integers, and pushes back whatever UIInputWrap.StripSymbols returns for that
			// string.
			checkType(l,1,out a1);
			var ret=UIInputWrap.StripSymbols(a1);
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
	static public int UpdateLabel_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UIInputWrap.UpdateLabel(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Validate_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			// Validate_s combines the two shapes: it takes three arguments like a setter, yet
			// pushes one result like a getter.
			var ret=UIInputWrap.Validate(a1,a2,a3);
			pushValue(l,ret);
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
		// getTypeTable leaves the UIInputWrap table on the Lua stack; each addMember below writes
		// into it and createTypeMetatable finishes it, so members must be added between these two
		// calls.
		getTypeTable(l,"UIInputWrap");
		// addMember files each callback under its method name minus the _s suffix, which SLua
		// takes as the mark of a static function, so a script calls UIInputWrap.AddOnChange(...).
		addMember(l,AddOnChange_s);
		addMember(l,AddOnSubmit_s);
		addMember(l,GetCursorPosition_s);
		addMember(l,GetDefaultText_s);
		addMember(l,GetSelectionEnd_s);
		addMember(l,GetSelectionStart_s);
		addMember(l,GetStripValue_s);
		addMember(l,GetValue_s);
		addMember(l,IsSelected_s);
		addMember(l,SetCharacterLimit_s);
		addMember(l,SetCursorPosition_s);
		addMember(l,SetDefaultText_s);
		addMember(l,SetInputType_s);
		addMember(l,SetRegexValue_s);
		addMember(l,SetSelected_s);
		addMember(l,SetSelectionEnd_s);
		addMember(l,SetSelectionStart_s);
		addMember(l,SetValidation_s);
		addMember(l,SetValue_s);
		addMember(l,StripSymbols_s);
		addMember(l,UpdateLabel_s);
		addMember(l,Validate_s);
		// Passing typeof(UIControlWrap) as the parent links this table to that type, so
		// UIInputWrap in Lua also reaches the members registered for UIControlWrap.
		createTypeMetatable(l,constructor, typeof(UIInputWrap),typeof(UIControlWrap));
	}
}

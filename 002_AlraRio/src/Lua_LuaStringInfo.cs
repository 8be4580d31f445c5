/*
 * Exposes LuaStringInfo to Lua, which counts and cuts strings in text elements. Instances come
 * from the overloaded constructor. The instance property String can be read and replaced, while
 * LengthInTextElements is read-only. The static helpers GetNextTextElement and GetTextElements
 * take a plain string. Overloads are chosen at run time by argument count and types via matchType.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_LuaStringInfo : LuaObject
{
	/// <summary>
	/// Slot 1 holds the value being called, so constructor arguments begin at slot 2.
	/// LuaStringInfo("ab") gives argc 2 and takes the string branch, while LuaStringInfo() gives
	/// argc 1 and matches the empty type list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(System.String)))
			{
				System.String a1;
				checkType(l,2,out a1);
				var ret=new LuaStringInfo(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2))
			{
				var ret=new LuaStringInfo();
				pushValue(l,ret);
				return 1;
			}
			// Reached for any other shape, such as a number in place of the string or two
			// arguments.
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
	/// Reads a UnityEngine.Object from slot 2 and pushes what the instance's Equals returns for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Equals(IntPtr l)
	{
		try
		{
			LuaStringInfo self=(LuaStringInfo)checkSelf(l);
			UnityEngine.Object a1;
			checkType(l,2,out a1);
			var ret=self.Equals(a1);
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
	static public int GetNextTextElement_s(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Static, so arguments start at slot 1. A string and an integer give argc 2 and pick
			// the two-argument overload. A lone string gives argc 1 and falls to the next branch.
			if(matchType(l,argc,1,typeof(System.String),typeof(System.Int32)))
			{
				System.String a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				var ret=LuaStringInfo.GetNextTextElement(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				var ret=LuaStringInfo.GetNextTextElement(a1);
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
	static public int GetTextElements_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			var ret=LuaStringInfo.GetTextElements(a1);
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
	static public int SubstringByTextElements(IntPtr l)
	{
		try
		{
			int argc=LuaDLL.lua_gettop(l);
			// Both branches match from slot 2 because slot 1 is the instance. For example,
			// s:SubstringByTextElements(1, 3) has argc 3 and takes this branch, while
			// s:SubstringByTextElements(1) takes the next one.
			if(matchType(l,argc,2,typeof(System.Int32),typeof(System.Int32)))
			{
				LuaStringInfo self=(LuaStringInfo)checkSelf(l);
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				var ret=self.SubstringByTextElements(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.Int32)))
			{
				LuaStringInfo self=(LuaStringInfo)checkSelf(l);
				System.Int32 a1;
				checkType(l,2,out a1);
				var ret=self.SubstringByTextElements(a1);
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
	static public int get_LengthInTextElements(IntPtr l)
	{
		try
		{
			LuaStringInfo self=(LuaStringInfo)checkSelf(l);
			pushValue(l,self.LengthInTextElements);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_String(IntPtr l)
	{
		try
		{
			LuaStringInfo self=(LuaStringInfo)checkSelf(l);
			pushValue(l,self.String);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_String(IntPtr l)
	{
		try
		{
			LuaStringInfo self=(LuaStringInfo)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.String=v;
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
		getTypeTable(l,"LuaStringInfo");
		addMember(l,Equals);
		addMember(l,GetNextTextElement_s);
		addMember(l,GetTextElements_s);
		addMember(l,SubstringByTextElements);
		addMember(l,"LengthInTextElements",get_LengthInTextElements,null,true);
		// String has a setter as well, so assigning it from Lua replaces the instance's string.
		addMember(l,"String",get_String,set_String,true);
		createTypeMetatable(l,constructor, typeof(LuaStringInfo));
	}
}

/*
 * Exposes UnityEngine.Touch to Lua through SLua as a value that Lua code can construct and whose
 * properties it can read but not write. reg builds the type table and binds each Lua property name
 * to a getter with no setter. It then creates the metatable with constructor as the construct
 * function. Each getter takes the Touch from the self slot with checkSelf, pushes one field and
 * returns 1, the number of values it left on the Lua stack. Any C# exception becomes a Lua error
 * carrying the exception's full ToString text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Touch : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// Builds a default Touch, so every numeric field is zero and both enums hold their
			// zero value; no Lua argument is read.
			UnityEngine.Touch o=new UnityEngine.Touch();
			pushValue(l,o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_deltaPosition(IntPtr l)
	{
		try
		{
			UnityEngine.Touch self=(UnityEngine.Touch)checkSelf(l);
			pushValue(l,self.deltaPosition);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_deltaTime(IntPtr l)
	{
		try
		{
			UnityEngine.Touch self=(UnityEngine.Touch)checkSelf(l);
			pushValue(l,self.deltaTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fingerId(IntPtr l)
	{
		try
		{
			UnityEngine.Touch self=(UnityEngine.Touch)checkSelf(l);
			pushValue(l,self.fingerId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maximumPossiblePressure(IntPtr l)
	{
		try
		{
			UnityEngine.Touch self=(UnityEngine.Touch)checkSelf(l);
			pushValue(l,self.maximumPossiblePressure);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_phase(IntPtr l)
	{
		try
		{
			UnityEngine.Touch self=(UnityEngine.Touch)checkSelf(l);
			// Enums cross as their integer value, so Lua compares phase against numbers;
			// TouchPhase.Began, for example, arrives as 0.
			pushEnum(l,(int)self.phase);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_position(IntPtr l)
	{
		try
		{
			UnityEngine.Touch self=(UnityEngine.Touch)checkSelf(l);
			pushValue(l,self.position);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pressure(IntPtr l)
	{
		try
		{
			UnityEngine.Touch self=(UnityEngine.Touch)checkSelf(l);
			pushValue(l,self.pressure);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_radius(IntPtr l)
	{
		try
		{
			UnityEngine.Touch self=(UnityEngine.Touch)checkSelf(l);
			pushValue(l,self.radius);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_type(IntPtr l)
	{
		try
		{
			UnityEngine.Touch self=(UnityEngine.Touch)checkSelf(l);
			// The TouchType value goes through the same integer conversion as phase above.
			pushEnum(l,(int)self.type);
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
		getTypeTable(l,"UnityEngine.Touch");
		// The null setter leaves the property read-only from Lua; the final true goes with getters
		// that read an instance through checkSelf.
		addMember(l,"deltaPosition",get_deltaPosition,null,true);
		addMember(l,"deltaTime",get_deltaTime,null,true);
		addMember(l,"fingerId",get_fingerId,null,true);
		addMember(l,"maximumPossiblePressure",get_maximumPossiblePressure,null,true);
		addMember(l,"phase",get_phase,null,true);
		addMember(l,"position",get_position,null,true);
		addMember(l,"pressure",get_pressure,null,true);
		addMember(l,"radius",get_radius,null,true);
		addMember(l,"type",get_type,null,true);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Touch));
	}
}

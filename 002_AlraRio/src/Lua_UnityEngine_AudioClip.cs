/*
 * Binds UnityEngine.AudioClip for Lua: a static Create plus read-only frequency, length and
 * loadState properties, with UnityEngine.Object given as the parent type. Instance getters take
 * the clip from slot 1 through checkSelf.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_AudioClip : LuaObject
{
	/// <summary>
	/// Arguments come from slots 1 to 5 in Unity's order: name, length in samples, channels,
	/// frequency and the stream flag. For example, 44100 samples at 44100 Hz gives a one-second
	/// clip.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Create_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			System.Boolean a5;
			checkType(l,5,out a5);
			var ret=UnityEngine.AudioClip.Create(a1,a2,a3,a4,a5);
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
	static public int get_frequency(IntPtr l)
	{
		try
		{
			UnityEngine.AudioClip self=(UnityEngine.AudioClip)checkSelf(l);
			pushValue(l,self.frequency);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// length is in seconds, which Unity derives from the sample count and the frequency.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_length(IntPtr l)
	{
		try
		{
			UnityEngine.AudioClip self=(UnityEngine.AudioClip)checkSelf(l);
			pushValue(l,self.length);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_loadState(IntPtr l)
	{
		try
		{
			UnityEngine.AudioClip self=(UnityEngine.AudioClip)checkSelf(l);
			pushEnum(l,(int)self.loadState);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// All three properties pass null setters, so Lua can only read them.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.AudioClip");
		addMember(l,Create_s);
		addMember(l,"frequency",get_frequency,null,true);
		addMember(l,"length",get_length,null,true);
		addMember(l,"loadState",get_loadState,null,true);
		createTypeMetatable(l,null, typeof(UnityEngine.AudioClip),typeof(UnityEngine.Object));
	}
}

/*
 * Binds the static AudioManager API to Lua, one wrapper per method, along with the default volume
 * values and the volumeMap dictionary. Every wrapper reads positional arguments starting at index
 * 1, takes AudioLayerType values in through checkEnum and calls AudioManager directly. A C#
 * exception becomes a Lua error. PlaySE chooses between two overloads by argument types. reg lists
 * each wrapper under the "AudioManager" type table together with the constructor.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_AudioManager : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// A Lua call on the AudioManager type pushes a new instance as its one result.
			var ret=new AudioManager();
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
	static public int GetAudioClipLength_s(IntPtr l)
	{
		try
		{
			// The first argument must be an AssetReference object that Lua already holds, and the
			// second a string. The returned value is pushed back as the single result.
			AssetReference a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			var ret=AudioManager.GetAudioClipLength(a1,a2);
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
	static public int GetAudioLength_s(IntPtr l)
	{
		try
		{
			// The Int32 argument is passed unchanged to GetAudioLength. GetAudioTime and
			// GetAudioVolume below take the same shape.
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=AudioManager.GetAudioLength(a1);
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
	static public int GetAudioTime_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=AudioManager.GetAudioTime(a1);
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
	static public int GetAudioVolume_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=AudioManager.GetAudioVolume(a1);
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
	static public int GetVolume_s(IntPtr l)
	{
		try
		{
			AudioLayerType a1;
			// checkEnum converts the Lua value into an AudioLayerType before GetVolume is called.
			checkEnum(l,1,out a1);
			var ret=AudioManager.GetVolume(a1);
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
	static public int IsPlayingLayer_s(IntPtr l)
	{
		try
		{
			AudioLayerType a1;
			checkEnum(l,1,out a1);
			// The result of IsPlayingLayer is pushed as the single return value.
			var ret=AudioManager.IsPlayingLayer(a1);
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
	static public int PausLayer_s(IntPtr l)
	{
		try
		{
			AudioLayerType a1;
			checkEnum(l,1,out a1);
			AudioManager.PausLayer(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayLoopN_s(IntPtr l)
	{
		try
		{
			// PlayLoopN takes seven positional arguments: three strings, a layer, a boolean and
			// two floats. It returns nothing to Lua. PlayLoop below differs by taking an
			// AssetReference in slot 2 and by pushing its result.
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			AudioLayerType a4;
			checkEnum(l,4,out a4);
			System.Boolean a5;
			checkType(l,5,out a5);
			System.Single a6;
			checkType(l,6,out a6);
			System.Single a7;
			checkType(l,7,out a7);
			AudioManager.PlayLoopN(a1,a2,a3,a4,a5,a6,a7);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayLoop_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			AssetReference a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			AudioLayerType a4;
			checkEnum(l,4,out a4);
			System.Boolean a5;
			checkType(l,5,out a5);
			System.Single a6;
			checkType(l,6,out a6);
			System.Single a7;
			checkType(l,7,out a7);
			// Unlike the N variant, the return value of PlayLoop is pushed, so Lua receives one
			// value.
			var ret=AudioManager.PlayLoop(a1,a2,a3,a4,a5,a6,a7);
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
	static public int PlayOnceN_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			AudioLayerType a4;
			checkEnum(l,4,out a4);
			System.Boolean a5;
			checkType(l,5,out a5);
			System.Single a6;
			checkType(l,6,out a6);
			System.Single a7;
			checkType(l,7,out a7);
			// PlayOnceN mirrors PlayLoopN: the same seven slots and no value returned to Lua.
			AudioManager.PlayOnceN(a1,a2,a3,a4,a5,a6,a7);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayOnce_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			AssetReference a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			AudioLayerType a4;
			checkEnum(l,4,out a4);
			System.Boolean a5;
			checkType(l,5,out a5);
			System.Single a6;
			checkType(l,6,out a6);
			System.Single a7;
			checkType(l,7,out a7);
			// As with PlayLoop, the result of PlayOnce is handed back to Lua as the only return
			// value.
			var ret=AudioManager.PlayOnce(a1,a2,a3,a4,a5,a6,a7);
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
	static public int PlaySE_s(IntPtr l)
	{
		try
		{
			// The overload is chosen by argument count and types. PlaySE(name, flag) runs the
			// two-parameter form and PlaySE(name) the one-parameter form. Any other shape raises
			// "No matched override function to call" before AudioManager is called.
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(System.String),typeof(System.Boolean)))
			{
				System.String a1;
				checkType(l,1,out a1);
				System.Boolean a2;
				checkType(l,2,out a2);
				AudioManager.PlaySE(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,1,typeof(System.String)))
			{
				System.String a1;
				checkType(l,1,out a1);
				// This calls the one-parameter PlaySE and leaves the flag out entirely.
				AudioManager.PlaySE(a1);
				return 0;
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
	static public int PlayVoice_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// PlayVoice takes only a string and returns nothing to Lua.
			AudioManager.PlayVoice(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play_s(IntPtr l)
	{
		try
		{
			AudioLayerType a1;
			checkEnum(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Play takes the layer first and the string second, the reverse of PlaySE and
			// PlayVoice, which put the string first. The order of Lua arguments therefore matters.
			AudioManager.Play(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResumeLayer_s(IntPtr l)
	{
		try
		{
			AudioLayerType a1;
			checkEnum(l,1,out a1);
			// ResumeLayer takes the same single layer argument as PausLayer above.
			AudioManager.ResumeLayer(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAudioBuffer_s(IntPtr l)
	{
		try
		{
			// The Int32 argument is passed straight to SetAudioBuffer, with no range check made
			// here.
			System.Int32 a1;
			checkType(l,1,out a1);
			AudioManager.SetAudioBuffer(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTempVolume_s(IntPtr l)
	{
		try
		{
			AudioLayerType a1;
			checkEnum(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			// This has the same two slots as SetVolume: the layer at index 1 and a float at index
			// 2.
			AudioManager.SetTempVolume(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetUIAssetBundle_s(IntPtr l)
	{
		try
		{
			AssetReference a1;
			checkType(l,1,out a1);
			// SetUIAssetBundle receives the AssetReference read from index 1 and returns nothing.
			AudioManager.SetUIAssetBundle(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetVolume_s(IntPtr l)
	{
		try
		{
			AudioLayerType a1;
			checkEnum(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			AudioManager.SetVolume(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopAll_s(IntPtr l)
	{
		try
		{
			// No arguments are read, so any values Lua passes are ignored.
			AudioManager.StopAll();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopByKeyFadeOut_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// The key string is passed on, and StopByKey below takes the same argument.
			AudioManager.StopByKeyFadeOut(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopByKey_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			AudioManager.StopByKey(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopByLayerFadeOut_s(IntPtr l)
	{
		try
		{
			AudioLayerType a1;
			checkEnum(l,1,out a1);
			// The fade-out and immediate stop wrappers take the same layer argument, and only the
			// AudioManager method called differs.
			AudioManager.StopByLayerFadeOut(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopByLayer_s(IntPtr l)
	{
		try
		{
			AudioLayerType a1;
			checkEnum(l,1,out a1);
			AudioManager.StopByLayer(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DefaultBgmVolume(IntPtr l)
	{
		try
		{
			// The default values are pushed on each access. reg gives them no setters, so Lua can
			// read them but not assign them through this binding.
			pushValue(l,AudioManager.DefaultBgmVolume);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DefaultSEVolume(IntPtr l)
	{
		try
		{
			pushValue(l,AudioManager.DefaultSEVolume);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DefaultVoiceVolume(IntPtr l)
	{
		try
		{
			pushValue(l,AudioManager.DefaultVoiceVolume);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_volumeMap(IntPtr l)
	{
		try
		{
			// AudioManager.volumeMap, keyed by AudioLayerType, is handed to pushValue as a whole.
			pushValue(l,AudioManager.volumeMap);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_volumeMap(IntPtr l)
	{
		try
		{
			// Assignment from Lua converts the value at index 2 into a Dictionary<AudioLayerType,
			// Single> and stores it in place of the old map. No old entries are kept unless the
			// new map holds them.
			System.Collections.Generic.Dictionary<AudioLayerType,System.Single> v;
			checkType(l,2,out v);
			AudioManager.volumeMap=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers the 24 wrappers and four properties. The false flags match properties that are
	/// read statically, and volumeMap is the only property with a setter.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"AudioManager");
		addMember(l,GetAudioClipLength_s);
		addMember(l,GetAudioLength_s);
		addMember(l,GetAudioTime_s);
		addMember(l,GetAudioVolume_s);
		addMember(l,GetVolume_s);
		addMember(l,IsPlayingLayer_s);
		addMember(l,PausLayer_s);
		addMember(l,PlayLoopN_s);
		addMember(l,PlayLoop_s);
		addMember(l,PlayOnceN_s);
		addMember(l,PlayOnce_s);
		addMember(l,PlaySE_s);
		addMember(l,PlayVoice_s);
		addMember(l,Play_s);
		addMember(l,ResumeLayer_s);
		addMember(l,SetAudioBuffer_s);
		addMember(l,SetTempVolume_s);
		addMember(l,SetUIAssetBundle_s);
		addMember(l,SetVolume_s);
		addMember(l,StopAll_s);
		addMember(l,StopByKeyFadeOut_s);
		addMember(l,StopByKey_s);
		addMember(l,StopByLayerFadeOut_s);
		addMember(l,StopByLayer_s);
		addMember(l,"DefaultBgmVolume",get_DefaultBgmVolume,null,false);
		addMember(l,"DefaultSEVolume",get_DefaultSEVolume,null,false);
		addMember(l,"DefaultVoiceVolume",get_DefaultVoiceVolume,null,false);
		addMember(l,"volumeMap",get_volumeMap,set_volumeMap,false);
		// Finishes the type table with the constructor and the AudioManager type once all members
		// are added.
		createTypeMetatable(l,constructor, typeof(AudioManager));
	}
}

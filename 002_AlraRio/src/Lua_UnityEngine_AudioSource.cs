/*
 * Binds UnityEngine.AudioSource for Lua. It covers playback control (Play, PlayDelayed, Pause and
 * Stop) and output sampling through GetOutputData. It also exposes properties for the clip,
 * looping, muting, pitch, volume, spatial blend, playback time, mixer routing and the
 * listener-pause and listener-volume opt-outs. Each callback takes the source from slot 1 through
 * checkSelf and the argument or new value from slot 2, and reports failures as Lua errors built
 * from the exception text. isPlaying is the one read-only property. reg gives Behaviour as the
 * parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_AudioSource : LuaObject
{
	/// <summary>
	/// Slot 2 is the float array that Unity writes the current output samples into, and slot 3 is
	/// the channel index. The call pushes nothing and returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOutputData(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Single[] a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.GetOutputData(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Pause(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			self.Pause();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play(IntPtr l)
	{
		try
		{
			// The overload is chosen by argument count and type. source:Play() has a count of 1
			// and reaches the second branch, while source:Play(d) with a number has a count of 2
			// and is read as a UInt64.
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(System.UInt64)))
			{
				UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
				System.UInt64 a1;
				checkType(l,2,out a1);
				self.Play(a1);
				return 0;
			}
			else if(matchType(l,argc,2))
			{
				UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
				self.Play();
				return 0;
			}
			// Reached only when neither branch matched, for example two arguments after the
			// instance.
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
	/// The delay in slot 2 is a Single in seconds, so PlayDelayed(0.5) starts playback half a
	/// second later; compare the sample-based delay of Play(UInt64).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayDelayed(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.PlayDelayed(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stop ends playback, and a later Play starts the clip again from its beginning.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			self.Stop();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the assigned clip as one result; Unity gives null when none is set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clip(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.clip);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Assigning a clip does not start it; Play must be called afterwards.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clip(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			UnityEngine.AudioClip v;
			checkType(l,2,out v);
			self.clip=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ignoreListenerPause(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.ignoreListenerPause);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// When true, the source keeps playing while AudioListener.pause is set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ignoreListenerPause(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.ignoreListenerPause=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ignoreListenerVolume(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.ignoreListenerVolume);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// When true, the source is not scaled by AudioListener.volume.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ignoreListenerVolume(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.ignoreListenerVolume=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only, because reg passes null as its setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isPlaying(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.isPlaying);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_loop(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.loop);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// With loop set to true the clip restarts when it reaches its end, so isPlaying stays true
	/// until Stop.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_loop(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.loop=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mute(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.mute);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// mute silences output without changing volume, so unmuting brings back the earlier level.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mute(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.mute=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_outputAudioMixerGroup(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.outputAudioMixerGroup);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Routes the source through a mixer group; assigning null sends it straight to the listener.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_outputAudioMixerGroup(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			UnityEngine.Audio.AudioMixerGroup v;
			checkType(l,2,out v);
			self.outputAudioMixerGroup=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pitch(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.pitch);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pitch is a Single multiplier: 1 is normal, and 2 plays twice as fast and an octave higher.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pitch(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.pitch=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_playOnAwake(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.playOnAwake);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Consulted only when the object becomes active, so changing it afterwards does not start
	/// playback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_playOnAwake(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.playOnAwake=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_spatialBlend(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.spatialBlend);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// spatialBlend runs from 0, fully 2D, to 1, fully 3D; 0.5 mixes the two evenly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_spatialBlend(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.spatialBlend=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_time(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.time);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// time is the playback position in seconds, so setting 1.5 seeks one and a half seconds into
	/// the clip.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_time(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.time=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_volume(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			pushValue(l,self.volume);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// volume is a Single where 0 is silent and 1 is full; Unity clamps values to that range.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_volume(IntPtr l)
	{
		try
		{
			UnityEngine.AudioSource self=(UnityEngine.AudioSource)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.volume=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Methods register under their C# names, so Lua calls source:PlayDelayed(1.0). Each property
	/// passes true as an instance member because its getter calls checkSelf.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.AudioSource");
		addMember(l,GetOutputData);
		addMember(l,Pause);
		addMember(l,Play);
		addMember(l,PlayDelayed);
		addMember(l,Stop);
		addMember(l,"clip",get_clip,set_clip,true);
		addMember(l,"ignoreListenerPause",get_ignoreListenerPause,set_ignoreListenerPause,true);
		addMember(l,"ignoreListenerVolume",get_ignoreListenerVolume,set_ignoreListenerVolume,true);
		addMember(l,"isPlaying",get_isPlaying,null,true);
		addMember(l,"loop",get_loop,set_loop,true);
		addMember(l,"mute",get_mute,set_mute,true);
		addMember(l,"outputAudioMixerGroup",get_outputAudioMixerGroup,set_outputAudioMixerGroup,true);
		addMember(l,"pitch",get_pitch,set_pitch,true);
		addMember(l,"playOnAwake",get_playOnAwake,set_playOnAwake,true);
		addMember(l,"spatialBlend",get_spatialBlend,set_spatialBlend,true);
		addMember(l,"time",get_time,set_time,true);
		addMember(l,"volume",get_volume,set_volume,true);
		// Behaviour is given as the parent type for this registration.
		createTypeMetatable(l,null, typeof(UnityEngine.AudioSource),typeof(UnityEngine.Behaviour));
	}
}

/*
 * Binds UnityEngine.Animation for Lua scripts. Each static function is a Lua callback: it takes
 * the instance from stack slot 1 through checkSelf and reads any further arguments from slot 2 on.
 * It then calls the Unity member, pushes any result and returns how many values it pushed. An
 * exception becomes a Lua error carrying the exception text. reg installs the methods and the clip
 * and wrapMode properties, then gives Behaviour as the parent type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityEngine_Animation : LuaObject
{
	/// <summary>
	/// Slot 2 is the clip and slot 3 the name it is stored under; nothing is pushed, so the
	/// callback returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddClip(IntPtr l)
	{
		try
		{
			UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
			UnityEngine.AnimationClip a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.AddClip(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnumerator(IntPtr l)
	{
		try
		{
			UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
			var ret=self.GetEnumerator();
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
	static public int IsPlaying(IntPtr l)
	{
		try
		{
			UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.IsPlaying(a1);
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
	static public int Play(IntPtr l)
	{
		try
		{
			// Overloads are picked by the argument count, self included, and by type, tried from
			// most arguments to fewest. anim:Play("run", mode) has a count of 3 and takes the
			// first branch, while anim:Play() has a count of 1 and reaches the last.
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(System.String),typeof(UnityEngine.PlayMode)))
			{
				UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				UnityEngine.PlayMode a2;
				checkEnum(l,3,out a2);
				var ret=self.Play(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(UnityEngine.PlayMode)))
			{
				UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
				UnityEngine.PlayMode a1;
				checkEnum(l,2,out a1);
				var ret=self.Play(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(System.String)))
			{
				UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				var ret=self.Play(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2))
			{
				UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
				var ret=self.Play();
				pushValue(l,ret);
				return 1;
			}
			// Reached only when no branch matched, for example a call with four arguments.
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
	static public int RemoveClip(IntPtr l)
	{
		try
		{
			UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.RemoveClip(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l)
	{
		try
		{
			// With a name, only that clip's state stops; with just the instance, every animation
			// on the component stops.
			int argc=LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(System.String)))
			{
				UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				self.Stop(a1);
				return 0;
			}
			else if(matchType(l,argc,2))
			{
				UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
				self.Stop();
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
	static public int get_clip(IntPtr l)
	{
		try
		{
			UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
			pushValue(l,self.clip);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clip(IntPtr l)
	{
		try
		{
			UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
			UnityEngine.AnimationClip v;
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
	static public int get_wrapMode(IntPtr l)
	{
		try
		{
			UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
			// The enum goes to Lua as its integer value, and set_wrapMode reads it back with
			// checkEnum.
			pushEnum(l,(int)self.wrapMode);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_wrapMode(IntPtr l)
	{
		try
		{
			UnityEngine.Animation self=(UnityEngine.Animation)checkSelf(l);
			UnityEngine.WrapMode v;
			checkEnum(l,2,out v);
			self.wrapMode=v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The true flag registers clip and wrapMode as instance properties, which matches getters that
	/// call checkSelf. No constructor is passed to createTypeMetatable.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"UnityEngine.Animation");
		addMember(l,AddClip);
		addMember(l,GetEnumerator);
		addMember(l,IsPlaying);
		addMember(l,Play);
		addMember(l,RemoveClip);
		addMember(l,Stop);
		addMember(l,"clip",get_clip,set_clip,true);
		addMember(l,"wrapMode",get_wrapMode,set_wrapMode,true);
		createTypeMetatable(l,null, typeof(UnityEngine.Animation),typeof(UnityEngine.Behaviour));
	}
}

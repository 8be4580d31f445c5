/*
 * Binds Live2DAvatar for Lua scripts. The type is registered without a constructor, so Lua gets an
 * avatar through the static Create. Instance methods take their receiver from slot 1 via checkSelf
 * and read their arguments from slot 2 onward. Results go back through pushValue, except the two
 * enum results, which are pushed as plain integers through pushEnum. Four read-only properties are
 * attached at the end of reg: two per instance and two shared on the type. Every wrapper turns an
 * exception into a Lua error with the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_Live2DAvatar : LuaObject
{
	/// <summary>
	/// Static factory. The AssetReference is read from slot 1, not slot 2, because a static call
	/// has no receiver on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Create_s(IntPtr l)
	{
		try
		{
			AssetReference a1;
			checkType(l,1,out a1);
			var ret=Live2DAvatar.Create(a1);
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Needs no argument besides the receiver and pushes nothing, hence the return of 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Destroy(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			self.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Drag(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.Drag(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPosition(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			var ret=self.GetPosition();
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
	static public int HasMotionGroup(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.HasMotionGroup(a1);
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
	static public int IsPlayingMotion(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			var ret=self.IsPlayingMotion();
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
	static public int IsRunningMove(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			var ret=self.IsRunningMove();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The enum result is cast to int before pushing, so Lua sees a number rather than an enum
	/// name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LastInputTap(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			var ret=self.LastInputTap();
			pushEnum(l,(int)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Lua passes a Vector3 target, a float and a function in slots 2 to 4, and all three are
	/// forwarded to Move unchanged in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Move(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			SLua.LuaFunction a3;
			checkType(l,4,out a3);
			self.Move(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAutoSpeak(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.SetAutoSpeak(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDragEnabled(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.SetDragEnabled(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDragValue(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.SetDragValue(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetHitAreaEnabled(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.SetHitAreaEnabled(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slots 2 to 4 must hold a string, a boolean and a number, in that order. If the values do not
	/// fit those types, the call ends in a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLipSyncAudioKey(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.SetLipSyncAudioKey(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPosition(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			self.SetPosition(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetScale(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			self.SetScale(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads five arguments from slots 2 to 6: an integer, a string, two integers and a boolean.
	/// StartMotionByGroup below uses the same layout minus the second integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartMotionByFile(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			System.Boolean a5;
			checkType(l,6,out a5);
			self.StartMotionByFile(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartMotionByGroup(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Boolean a4;
			checkType(l,5,out a4);
			self.StartMotionByGroup(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopMove(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			self.StopMove();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The two floats come from slots 2 and 3. The returned enum is pushed as an integer, the same
	/// way as LastInputTap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Tap(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			var ret=self.Tap(a1,a2);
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
	static public int get_AssetPath(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			pushValue(l,self.AssetPath);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AvatarGameObject(IntPtr l)
	{
		try
		{
			Live2DAvatar self=(Live2DAvatar)checkSelf(l);
			pushValue(l,self.AvatarGameObject);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static getter with no checkSelf call, so it works when read on the type table without an
	/// instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DefaultMocFile(IntPtr l)
	{
		try
		{
			pushValue(l,Live2DAvatar.DefaultMocFile);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DefaultTextureFile(IntPtr l)
	{
		try
		{
			pushValue(l,Live2DAvatar.DefaultTextureFile);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The addMember calls fill the table opened by getTypeTable, and createTypeMetatable closes
	/// it. Passing null as the constructor registers none, so avatars must come from Create.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"Live2DAvatar");
		addMember(l,Create_s);
		addMember(l,Destroy);
		addMember(l,Drag);
		addMember(l,GetPosition);
		addMember(l,HasMotionGroup);
		addMember(l,IsPlayingMotion);
		addMember(l,IsRunningMove);
		addMember(l,LastInputTap);
		addMember(l,Move);
		addMember(l,SetAutoSpeak);
		addMember(l,SetDragEnabled);
		addMember(l,SetDragValue);
		addMember(l,SetHitAreaEnabled);
		addMember(l,SetLipSyncAudioKey);
		addMember(l,SetPosition);
		addMember(l,SetScale);
		addMember(l,StartMotionByFile);
		addMember(l,StartMotionByGroup);
		addMember(l,StopMove);
		addMember(l,Tap);
		// The last argument separates instance members (true) from members read on the type itself
		// (false). It is true for the AssetPath and AvatarGameObject getters and false for the two
		// default-file getters. The null setter leaves all four read-only.
		addMember(l,"AssetPath",get_AssetPath,null,true);
		addMember(l,"AvatarGameObject",get_AvatarGameObject,null,true);
		addMember(l,"DefaultMocFile",get_DefaultMocFile,null,false);
		addMember(l,"DefaultTextureFile",get_DefaultTextureFile,null,false);
		createTypeMetatable(l,null, typeof(Live2DAvatar));
	}
}

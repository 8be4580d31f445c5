/*
 * Binds the static methods of SSUIWidgetWrap into Lua through SLua, with one wrapper per method
 * reached as fields of the SSUIWidgetWrap table. Each wrapper reads its arguments by fixed stack
 * position and forwards them in order. It pushes a result only when the method has one and returns
 * how many values it pushed, and exceptions are raised in Lua with the exception text. The set
 * mostly mirrors the SSNewUIWidgetWrap binding. It adds variants ending in N, whose second
 * argument is a string rather than an int, plus calls for a mesh cache and a draw manager view.
 * reg registers no constructor and names UIWidgetWrap as the base type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_SSUIWidgetWrap : LuaObject
{
	/// <summary>
	/// Position 2 is read as a string, where AsyncLoadAndSetSS_s below reads an int there. The rest
	/// line up, with two strings and a LuaFunction in positions 3 to 5, so the two wrappers are not
	/// interchangeable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AsyncLoadAndSetSSN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			SLua.LuaFunction a5;
			checkType(l,5,out a5);
			SSUIWidgetWrap.AsyncLoadAndSetSSN(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			// Any exception, including one raised while reading arguments, becomes a Lua error
			// carrying e.ToString(), which includes the managed stack trace.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AsyncLoadAndSetSS_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			SLua.LuaFunction a5;
			checkType(l,5,out a5);
			SSUIWidgetWrap.AsyncLoadAndSetSS(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes only the two leading ints. Extra Lua arguments are never read, and nothing is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CheckLoadSS_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SSUIWidgetWrap.CheckLoadSS(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SSUIWidgetWrap.Clear(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// As a trace, SSUIWidgetWrap.CreateAsChild(1, 2, "a") reads a1=1, a2=2 and a3="a". It pushes
	/// the method's result and returns 1, so Lua receives exactly one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateAsChild_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			var ret=SSUIWidgetWrap.CreateAsChild(a1,a2,a3);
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
	static public int GetNameObjectMap_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=SSUIWidgetWrap.GetNameObjectMap(a1,a2);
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
	/// Returns one pushed value. Its setter, SetRateTime_s, narrows the number in position 3 to a
	/// float before storing it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRateTime_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=SSUIWidgetWrap.GetRateTime(a1,a2);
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
	static public int GetSS_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=SSUIWidgetWrap.GetSS(a1,a2);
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
	/// The pushed result and the returned 1 must stay in step, or Lua would read the wrong stack
	/// entry as the answer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsPlaying_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=SSUIWidgetWrap.IsPlaying(a1,a2);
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
	static public int Pause_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SSUIWidgetWrap.Pause(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Tables go in positions 3 and 4. In PlayListOnceByLabel_s, a LuaFunction in position 4 pushes
	/// the second table to position 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayListLoopByLabel_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			SLua.LuaTable a4;
			checkType(l,4,out a4);
			SSUIWidgetWrap.PlayListLoopByLabel(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayListLoop_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			SSUIWidgetWrap.PlayListLoop(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The table in position 3, the LuaFunction in position 4 and the table in position 5 are
	/// forwarded in that order, and no value is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayListOnceByLabel_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			SLua.LuaTable a5;
			checkType(l,5,out a5);
			SSUIWidgetWrap.PlayListOnceByLabel(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayListOnce_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			SSUIWidgetWrap.PlayListOnce(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Three strings follow the two ints in positions 3 to 5, read strictly by position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayLoopByLabel_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			SSUIWidgetWrap.PlayLoopByLabel(a1,a2,a3,a4,a5);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes three arguments: one int, then strings in positions 2 and 3. PlayLoop_s below takes
	/// two ints and one string, so both read three positions but differ in the type at position 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayLoopN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			SSUIWidgetWrap.PlayLoopN(a1,a2,a3);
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
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			SSUIWidgetWrap.PlayLoop(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Six arguments in interleaved order: two ints, a string, the LuaFunction in position 4, then
	/// strings in positions 5 and 6.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayOnceByLabel_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			System.String a6;
			checkType(l,6,out a6);
			SSUIWidgetWrap.PlayOnceByLabel(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Follows the N pattern with int, string and string, then the LuaFunction in position 4.
	/// PlayOnce_s reads int, int, string and LuaFunction, so the two differ only in position 2's
	/// type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayOnceN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			SSUIWidgetWrap.PlayOnceN(a1,a2,a3,a4);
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
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			SLua.LuaFunction a4;
			checkType(l,4,out a4);
			SSUIWidgetWrap.PlayOnce(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The LuaFunction from position 3 is forwarded as read, and nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterTagCallback_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			SSUIWidgetWrap.RegisterTagCallback(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes one string in position 3. This binding has no separate effect-shader or root-shader
	/// calls like SSNewUIWidgetWrap's does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaceAllShaders_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			SSUIWidgetWrap.ReplaceAllShaders(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The LuaTable in position 3 is passed on without inspecting its contents here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReplaceTextures_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			SSUIWidgetWrap.ReplaceTextures(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Needs only the two leading ints and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Restart_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SSUIWidgetWrap.Restart(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCallBack_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable a3;
			checkType(l,3,out a3);
			SSUIWidgetWrap.SetCallBack(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Needs only the two leading ints. This call exists in this binding but not in
	/// SSNewUIWidgetWrap's.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDepressMeshCache_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SSUIWidgetWrap.SetDepressMeshCache(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The third int from position 3 is forwarded unchanged, and no range check happens in the
	/// wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDrawManagerView_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			SSUIWidgetWrap.SetDrawManagerView(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkEnum converts the Lua value in position 3 to SceneLayerID before SetLayer runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLayer_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SceneLayerID a3;
			checkEnum(l,3,out a3);
			SSUIWidgetWrap.SetLayer(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRateTime_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			SSUIWidgetWrap.SetRateTime(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Four ints are read from positions 1 to 4, one more than SetRenderQueue_s below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRenderIdOffset_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			SSUIWidgetWrap.SetRenderIdOffset(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRenderQueue_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			SSUIWidgetWrap.SetRenderQueue(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// An AssetReference in position 3 and two strings follow the ints. The result is pushed as the
	/// single Lua return.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSSAndPlayLoop_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			AssetReference a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			var ret=SSUIWidgetWrap.SetSSAndPlayLoop(a1,a2,a3,a4,a5);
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
	/// This matches SetSSAndPlayLoop_s, with a LuaFunction added in position 6.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSSAndPlayOnce_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			AssetReference a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			SLua.LuaFunction a6;
			checkType(l,6,out a6);
			var ret=SSUIWidgetWrap.SetSSAndPlayOnce(a1,a2,a3,a4,a5,a6);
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
	/// Unlike SetSS_s, this N variant pushes nothing, so a Lua caller gets no value back. Apart
	/// from the string in position 2 where SetSS_s has an int, the arguments run parallel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSSN_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			AssetReference a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			SSUIWidgetWrap.SetSSN(a1,a2,a3,a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Returns the method's result as the one Lua value, with the same four positions as the
	/// SetSSAndPlay wrappers above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSS_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			AssetReference a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			var ret=SSUIWidgetWrap.SetSS(a1,a2,a3,a4);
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
	/// Registers every wrapper above. Each must appear here to be reachable from Lua, and SLua
	/// drops the _s suffix from the Lua name. createTypeMetatable receives null in place of a
	/// constructor, so no Lua-side constructor is registered for SSUIWidgetWrap. It records
	/// UIWidgetWrap as the base type.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"SSUIWidgetWrap");
		addMember(l,AsyncLoadAndSetSSN_s);
		addMember(l,AsyncLoadAndSetSS_s);
		addMember(l,CheckLoadSS_s);
		addMember(l,Clear_s);
		addMember(l,CreateAsChild_s);
		addMember(l,GetNameObjectMap_s);
		addMember(l,GetRateTime_s);
		addMember(l,GetSS_s);
		addMember(l,IsPlaying_s);
		addMember(l,Pause_s);
		addMember(l,PlayListLoopByLabel_s);
		addMember(l,PlayListLoop_s);
		addMember(l,PlayListOnceByLabel_s);
		addMember(l,PlayListOnce_s);
		addMember(l,PlayLoopByLabel_s);
		addMember(l,PlayLoopN_s);
		addMember(l,PlayLoop_s);
		addMember(l,PlayOnceByLabel_s);
		addMember(l,PlayOnceN_s);
		addMember(l,PlayOnce_s);
		addMember(l,RegisterTagCallback_s);
		addMember(l,ReplaceAllShaders_s);
		addMember(l,ReplaceTextures_s);
		addMember(l,Restart_s);
		addMember(l,SetCallBack_s);
		addMember(l,SetDepressMeshCache_s);
		addMember(l,SetDrawManagerView_s);
		addMember(l,SetLayer_s);
		addMember(l,SetRateTime_s);
		addMember(l,SetRenderIdOffset_s);
		addMember(l,SetRenderQueue_s);
		addMember(l,SetSSAndPlayLoop_s);
		addMember(l,SetSSAndPlayOnce_s);
		addMember(l,SetSSN_s);
		addMember(l,SetSS_s);
		createTypeMetatable(l,null, typeof(SSUIWidgetWrap),typeof(UIWidgetWrap));
	}
}

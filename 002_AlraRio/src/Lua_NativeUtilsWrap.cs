/*
 * Exposes the static helpers of NativeUtilsWrap to Lua, plus a constructor, by registering one
 * callback per method in a type table. Each callback reads positional arguments from the Lua stack
 * with checkType, or checkEnum for the rotation value. It forwards them unchanged, pushes the
 * return value when the method has one, and returns the number of values pushed. A C# exception
 * inside a callback is reported as a Lua error with its full text instead of propagating into
 * native code. Argument order must match the wrapped signatures exactly, because Lua passes
 * everything by position.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_NativeUtilsWrap : LuaObject
{
	/// <summary>
	/// This lets Lua create an instance. reg passes this callback to createTypeMetatable as the
	/// constructor of the type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new NativeUtilsWrap();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			// The exception's ToString text, which includes its stack trace, becomes the message
			// of a Lua error raised in the calling script.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This takes no arguments. Any values a script passes are ignored, because nothing reads the
	/// stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BundleIdentifier_s(IntPtr l)
	{
		try
		{
			var ret=NativeUtilsWrap.BundleIdentifier();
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
	static public int BundleVersion_s(IntPtr l)
	{
		try
		{
			// This has the same shape as BundleIdentifier_s: no arguments are read and one value
			// is returned.
			var ret=NativeUtilsWrap.BundleVersion();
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
	static public int CheckPermission_s(IntPtr l)
	{
		try
		{
			// The permission name is read from argument 1, and the result of the check is returned
			// to the script.
			System.String a1;
			checkType(l,1,out a1);
			var ret=NativeUtilsWrap.CheckPermission(a1);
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
	static public int CopyToClipboard_s(IntPtr l)
	{
		try
		{
			// Argument 1 is the text handed to CopyToClipboard. Nothing is pushed, so the call
			// returns 0.
			System.String a1;
			checkType(l,1,out a1);
			NativeUtilsWrap.CopyToClipboard(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DeleteAlbumTempDir_s(IntPtr l)
	{
		try
		{
			// No input is read and no output is pushed; the call's only effects are on the C#
			// side.
			NativeUtilsWrap.DeleteAlbumTempDir();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Exit_s(IntPtr l)
	{
		try
		{
			// Like DeleteAlbumTempDir_s, this wraps a call with no arguments and no result.
			NativeUtilsWrap.Exit();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAppsFlyerId_s(IntPtr l)
	{
		try
		{
			// This is a parameterless getter. Its value is pushed as is, in whatever Lua form
			// pushValue chooses for its C# type.
			var ret=NativeUtilsWrap.GetAppsFlyerId();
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
	static public int GetBeforeNoticeData_s(IntPtr l)
	{
		try
		{
			// This is one of three notice getters. It and GetGameNoticeData_s take no argument,
			// while GetSceneNoticeData_s needs a string.
			var ret=NativeUtilsWrap.GetBeforeNoticeData();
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
	static public int GetBuySubsInfo_s(IntPtr l)
	{
		try
		{
			// Argument 1 is read as an Int32 and forwarded unchanged.
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=NativeUtilsWrap.GetBuySubsInfo(a1);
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
	static public int GetChannelId_s(IntPtr l)
	{
		try
		{
			// This is a read-only getter with no input. RegisterChannelId_s further down is a
			// separate call that also pushes a result.
			var ret=NativeUtilsWrap.GetChannelId();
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
	static public int GetCurrency_s(IntPtr l)
	{
		try
		{
			// This is another parameterless getter that returns exactly one value to Lua.
			var ret=NativeUtilsWrap.GetCurrency();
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
	/// GetCustomerAppId_s and GetCustomerSecret_s share this form: no arguments and one pushed
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCustomerAppId_s(IntPtr l)
	{
		try
		{
			var ret=NativeUtilsWrap.GetCustomerAppId();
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
	static public int GetCustomerSecret_s(IntPtr l)
	{
		try
		{
			var ret=NativeUtilsWrap.GetCustomerSecret();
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
	static public int GetGameCenterOpenId_s(IntPtr l)
	{
		try
		{
			// No arguments are read; the wrapped method's result is the single return value.
			var ret=NativeUtilsWrap.GetGameCenterOpenId();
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
	static public int GetGameNoticeData_s(IntPtr l)
	{
		try
		{
			var ret=NativeUtilsWrap.GetGameNoticeData();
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
	static public int GetNetworkStatus_s(IntPtr l)
	{
		try
		{
			// The status is returned in the form GetNetworkStatus produces; no conversion happens
			// here.
			var ret=NativeUtilsWrap.GetNetworkStatus();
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
	static public int GetProductInfo_s(IntPtr l)
	{
		try
		{
			// Like GetBuySubsInfo_s, this takes one Int32 from argument 1 and returns one value.
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=NativeUtilsWrap.GetProductInfo(a1);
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
	static public int GetResourceVersion_s(IntPtr l)
	{
		try
		{
			// GetResourceVersion_s and GetUIVersion_s each return a single value and take no
			// input.
			var ret=NativeUtilsWrap.GetResourceVersion();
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
	static public int GetSceneNoticeData_s(IntPtr l)
	{
		try
		{
			// The string at argument 1 is passed through to GetSceneNoticeData, and its result is
			// pushed.
			System.String a1;
			checkType(l,1,out a1);
			var ret=NativeUtilsWrap.GetSceneNoticeData(a1);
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
	static public int GetUIVersion_s(IntPtr l)
	{
		try
		{
			var ret=NativeUtilsWrap.GetUIVersion();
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
	static public int InitAppStoreUtil_s(IntPtr l)
	{
		try
		{
			// This takes no arguments and returns nothing. IsInitAppStoreUtil_s is the separate
			// query registered alongside it.
			NativeUtilsWrap.InitAppStoreUtil();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IosOpenUrl_s(IntPtr l)
	{
		try
		{
			// Argument 1 is the URL string. OpenURL_s and WGOpenURL_s read the same single string.
			System.String a1;
			checkType(l,1,out a1);
			NativeUtilsWrap.IosOpenUrl(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This and the next three query callbacks each read no arguments and push a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsGameCenterJustLogin_s(IntPtr l)
	{
		try
		{
			var ret=NativeUtilsWrap.IsGameCenterJustLogin();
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
	static public int IsInitAppStoreUtil_s(IntPtr l)
	{
		try
		{
			var ret=NativeUtilsWrap.IsInitAppStoreUtil();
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
	static public int IsOpenInSQGameCenter_s(IntPtr l)
	{
		try
		{
			var ret=NativeUtilsWrap.IsOpenInSQGameCenter();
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
	static public int IsOpenInWXGameCenter_s(IntPtr l)
	{
		try
		{
			var ret=NativeUtilsWrap.IsOpenInWXGameCenter();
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
	static public int LogFacebookEvent_s(IntPtr l)
	{
		try
		{
			// Argument 1 is a string and argument 2 must be a Lua table. checkType wraps the table
			// as an SLua.LuaTable, which is handed to the wrapped method without being copied into
			// C# values here.
			System.String a1;
			checkType(l,1,out a1);
			SLua.LuaTable a2;
			checkType(l,2,out a2);
			NativeUtilsWrap.LogFacebookEvent(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OpenURL_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// This is the same single-string pattern as IosOpenUrl_s; no value is returned to the
			// script.
			NativeUtilsWrap.OpenURL(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterChannelId_s(IntPtr l)
	{
		try
		{
			// The result of RegisterChannelId is pushed as one return value, even though the call
			// takes no input.
			var ret=NativeUtilsWrap.RegisterChannelId();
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
	static public int ReportProgress_s(IntPtr l)
	{
		try
		{
			// The arguments are read in order as a string, a Lua number as a Double and a Lua
			// function. The function is passed on as an SLua.LuaFunction reference and is not
			// called here.
			System.String a1;
			checkType(l,1,out a1);
			System.Double a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			NativeUtilsWrap.ReportProgress(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReportScore_s(IntPtr l)
	{
		try
		{
			// Argument 1 is read as an Int64, so scores larger than an Int32 can hold are
			// preserved. The string and the callback follow at positions 2 and 3.
			System.Int64 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			checkType(l,3,out a3);
			NativeUtilsWrap.ReportScore(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RequestPermissions_s(IntPtr l)
	{
		try
		{
			// The permission string goes to RequestPermissions. Unlike CheckPermission_s, this
			// call returns nothing.
			System.String a1;
			checkType(l,1,out a1);
			NativeUtilsWrap.RequestPermissions(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RestartApp_s(IntPtr l)
	{
		try
		{
			// This takes no arguments and pushes no result.
			NativeUtilsWrap.RestartApp();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RotateImage_s(IntPtr l)
	{
		try
		{
			NativeUtilsWrap.Rotate a1;
			// checkEnum reads argument 1 as an integer and casts it to NativeUtilsWrap.Rotate.
			// Scripts pass values from the NativeUtilsWrap.Rotate table built by
			// Lua_NativeUtilsWrap_Rotate, for example R_90.
			checkEnum(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			// The two strings from positions 2 and 3 are forwarded in order, and the method's
			// result is the one value returned.
			var ret=NativeUtilsWrap.RotateImage(a1,a2,a3);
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
	static public int SelectAlbumImage_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// The two Int32 values from positions 1 and 2 are forwarded in that order; nothing is
			// pushed back.
			NativeUtilsWrap.SelectAlbumImage(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAlternateIconName_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// The name string from argument 1 is forwarded. SupportsAlternateIcons_s is the
			// separate query registered in the same table.
			NativeUtilsWrap.SetAlternateIconName(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAppStoreProductVisible_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			// A string and then a Boolean are read and forwarded, and no result is pushed.
			NativeUtilsWrap.SetAppStoreProductVisible(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetProxyEnabled_s(IntPtr l)
	{
		try
		{
			System.Boolean a1;
			checkType(l,1,out a1);
			// A single Boolean from argument 1 is the only input.
			NativeUtilsWrap.SetProxyEnabled(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowCommentAlert_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			System.String a6;
			checkType(l,6,out a6);
			// Six strings are read from positions 1 to 6 and forwarded in the same order. Swapping
			// two of them in a script swaps them in the call.
			NativeUtilsWrap.ShowCommentAlert(a1,a2,a3,a4,a5,a6);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowNewComment_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// This takes one string argument. isSupportNewComment_s is the matching query in the
			// same table.
			NativeUtilsWrap.ShowNewComment(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SocialInit_s(IntPtr l)
	{
		try
		{
			// No arguments are read and no values are returned.
			NativeUtilsWrap.SocialInit();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SupportsAlternateIcons_s(IntPtr l)
	{
		try
		{
			// This is a parameterless query that pushes one value.
			var ret=NativeUtilsWrap.SupportsAlternateIcons();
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
	static public int WGOpenURL2_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// This matches WGOpenURL_s but adds an Int32 read from position 2.
			NativeUtilsWrap.WGOpenURL2(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WGOpenURL_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			NativeUtilsWrap.WGOpenURL(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WGStartGameUpdate_s(IntPtr l)
	{
		try
		{
			// WGStartGameUpdate_s and WGStartSaveUpdate_s both take nothing and return nothing.
			NativeUtilsWrap.WGStartGameUpdate();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WGStartSaveUpdate_s(IntPtr l)
	{
		try
		{
			NativeUtilsWrap.WGStartSaveUpdate();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int iOSVersionNewer_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// The version string from argument 1 is passed to iOSVersionNewer, and its result is
			// returned.
			var ret=NativeUtilsWrap.iOSVersionNewer(a1);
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
	static public int isSupportNewComment_s(IntPtr l)
	{
		try
		{
			// This reads nothing and pushes the wrapped method's single result.
			var ret=NativeUtilsWrap.isSupportNewComment();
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
	/// Every callback above except the constructor is added here by addMember. A callback left out
	/// of this list is not reachable through the NativeUtilsWrap table.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"NativeUtilsWrap");
		addMember(l,BundleIdentifier_s);
		addMember(l,BundleVersion_s);
		addMember(l,CheckPermission_s);
		addMember(l,CopyToClipboard_s);
		addMember(l,DeleteAlbumTempDir_s);
		addMember(l,Exit_s);
		addMember(l,GetAppsFlyerId_s);
		addMember(l,GetBeforeNoticeData_s);
		addMember(l,GetBuySubsInfo_s);
		addMember(l,GetChannelId_s);
		addMember(l,GetCurrency_s);
		addMember(l,GetCustomerAppId_s);
		addMember(l,GetCustomerSecret_s);
		addMember(l,GetGameCenterOpenId_s);
		addMember(l,GetGameNoticeData_s);
		addMember(l,GetNetworkStatus_s);
		addMember(l,GetProductInfo_s);
		addMember(l,GetResourceVersion_s);
		addMember(l,GetSceneNoticeData_s);
		addMember(l,GetUIVersion_s);
		addMember(l,InitAppStoreUtil_s);
		addMember(l,IosOpenUrl_s);
		addMember(l,IsGameCenterJustLogin_s);
		addMember(l,IsInitAppStoreUtil_s);
		addMember(l,IsOpenInSQGameCenter_s);
		addMember(l,IsOpenInWXGameCenter_s);
		addMember(l,LogFacebookEvent_s);
		addMember(l,OpenURL_s);
		addMember(l,RegisterChannelId_s);
		addMember(l,ReportProgress_s);
		addMember(l,ReportScore_s);
		addMember(l,RequestPermissions_s);
		addMember(l,RestartApp_s);
		addMember(l,RotateImage_s);
		addMember(l,SelectAlbumImage_s);
		addMember(l,SetAlternateIconName_s);
		addMember(l,SetAppStoreProductVisible_s);
		addMember(l,SetProxyEnabled_s);
		addMember(l,ShowCommentAlert_s);
		addMember(l,ShowNewComment_s);
		addMember(l,SocialInit_s);
		addMember(l,SupportsAlternateIcons_s);
		addMember(l,WGOpenURL2_s);
		addMember(l,WGOpenURL_s);
		addMember(l,WGStartGameUpdate_s);
		addMember(l,WGStartSaveUpdate_s);
		addMember(l,iOSVersionNewer_s);
		addMember(l,isSupportNewComment_s);
		// createTypeMetatable runs last, after the table is filled. Unlike in the NGUITools
		// binding, a constructor is passed here, so scripts can instantiate NativeUtilsWrap.
		createTypeMetatable(l,constructor, typeof(NativeUtilsWrap));
	}
}

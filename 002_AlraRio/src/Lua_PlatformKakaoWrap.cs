/*
 * Exposes the static methods of PlatformKakaoWrap to Lua, plus a constructor, through one callback
 * each. Each callback reads its arguments by position with checkType, forwards them unchanged, and
 * either pushes the wrapped result and returns 1 or pushes nothing and returns 0. A C# exception
 * becomes a Lua error carrying its text. reg adds every static callback to the PlatformKakaoWrap
 * type table and then finishes it with the constructor.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_PlatformKakaoWrap : LuaObject
{
	/// <summary>
	/// This creates a new PlatformKakaoWrap and pushes it as the single result. reg hands this
	/// callback to createTypeMetatable rather than to addMember.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var ret=new PlatformKakaoWrap();
			pushValue(l,ret);
			return 1;
		}
		catch (Exception e)
		{
			// The exception's full ToString text is raised as a Lua error in the calling script.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BindGuest_s(IntPtr l)
	{
		try
		{
			// No input is read and no output is pushed.
			PlatformKakaoWrap.BindGuest();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// CDNAddress_s and GameServerAddress_s both read nothing and return one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CDNAddress_s(IntPtr l)
	{
		try
		{
			var ret=PlatformKakaoWrap.CDNAddress();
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
	static public int CallInit_s(IntPtr l)
	{
		try
		{
			// The string at argument 1 is the only input to CallInit, and nothing is returned.
			System.String a1;
			checkType(l,1,out a1);
			PlatformKakaoWrap.CallInit(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EnablePush_s(IntPtr l)
	{
		try
		{
			// Two Int32 values are read from positions 1 and 2. For example, EnablePush(1, 0) in
			// Lua reaches PlatformKakaoWrap.EnablePush(1, 0).
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			PlatformKakaoWrap.EnablePush(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GameServerAddress_s(IntPtr l)
	{
		try
		{
			var ret=PlatformKakaoWrap.GameServerAddress();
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
	/// The getters from GetMyPlayerData_s through GetToken_s read nothing and push one value each.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMyPlayerData_s(IntPtr l)
	{
		try
		{
			var ret=PlatformKakaoWrap.GetMyPlayerData();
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
	static public int GetPlayerId_s(IntPtr l)
	{
		try
		{
			var ret=PlatformKakaoWrap.GetPlayerId();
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
	static public int GetServerType_s(IntPtr l)
	{
		try
		{
			var ret=PlatformKakaoWrap.GetServerType();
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
	static public int GetToken_s(IntPtr l)
	{
		try
		{
			var ret=PlatformKakaoWrap.GetToken();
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
			// The string from argument 1 is forwarded to GetValue, and its result is pushed as the
			// single return value.
			System.String a1;
			checkType(l,1,out a1);
			var ret=PlatformKakaoWrap.GetValue(a1);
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
	static public int IsEnablePush_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			// This takes a single Int32, where EnablePush_s takes two, and returns the wrapped
			// result.
			var ret=PlatformKakaoWrap.IsEnablePush(a1);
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
	/// IsGuestLogin_s, IsInReview_s and IsLoggedIn_s share this form: no arguments and one pushed
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsGuestLogin_s(IntPtr l)
	{
		try
		{
			var ret=PlatformKakaoWrap.IsGuestLogin();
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
	static public int IsInReview_s(IntPtr l)
	{
		try
		{
			var ret=PlatformKakaoWrap.IsInReview();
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
	static public int IsLoggedIn_s(IntPtr l)
	{
		try
		{
			var ret=PlatformKakaoWrap.IsLoggedIn();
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
	static public int LoadFriendPlayers_s(IntPtr l)
	{
		try
		{
			// This takes no arguments and returns no values to Lua.
			PlatformKakaoWrap.LoadFriendPlayers();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadInviteFriends_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// Both Int32 values are forwarded in order. LoadRecommendedInviteFriends_s reads the
			// same pair of arguments.
			PlatformKakaoWrap.LoadInviteFriends(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadRecommendedInviteFriends_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			PlatformKakaoWrap.LoadRecommendedInviteFriends(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LogoutTwitter_s(IntPtr l)
	{
		try
		{
			PlatformKakaoWrap.LogoutTwitter();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PostCustomStory_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Two strings are read from positions 1 and 2. PostStory_s has the same argument
			// layout and also returns nothing.
			PlatformKakaoWrap.PostCustomStory(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PostStory_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			PlatformKakaoWrap.PostStory(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int QueryIsStoryUser_s(IntPtr l)
	{
		try
		{
			// No arguments are read and no result is pushed.
			PlatformKakaoWrap.QueryIsStoryUser();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RefreshLocalIdpProfile_s(IntPtr l)
	{
		try
		{
			// This is a call with no input and no output.
			PlatformKakaoWrap.RefreshLocalIdpProfile();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RegisterOnlinePushListener_s(IntPtr l)
	{
		try
		{
			// This takes nothing and returns nothing. UnregisterOnlinePushListener_s is registered
			// in the same table.
			PlatformKakaoWrap.RegisterOnlinePushListener();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SendGameMessage_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			// Three strings from positions 1 to 3 are forwarded and the method's result is pushed.
			// SendInviteMessage_s and SendNewInviteMessage_s have this same shape.
			var ret=PlatformKakaoWrap.SendGameMessage(a1,a2,a3);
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
	static public int SendInviteMessage_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			// The three strings are forwarded in the order they were read, and the result becomes
			// the single return value.
			var ret=PlatformKakaoWrap.SendInviteMessage(a1,a2,a3);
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
	static public int SendNewInviteMessage_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			var ret=PlatformKakaoWrap.SendNewInviteMessage(a1,a2,a3);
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
	static public int ShareWithPhoto_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			// This uses the same three-string layout as the send callbacks, but nothing is pushed
			// and 0 is returned.
			PlatformKakaoWrap.ShareWithPhoto(a1,a2,a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowAllowMessageSettingView_s(IntPtr l)
	{
		try
		{
			// This takes no arguments and returns no values.
			PlatformKakaoWrap.ShowAllowMessageSettingView();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowCommunityViewWithId_s(IntPtr l)
	{
		try
		{
			System.Int64 a1;
			// The id is read as an Int64 from argument 1, so values beyond the Int32 range pass
			// through unchanged.
			checkType(l,1,out a1);
			PlatformKakaoWrap.ShowCommunityViewWithId(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowCommunityViewWithPage_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// The string from argument 1 is forwarded. ShowCommunityView_s is the variant with no
			// arguments.
			PlatformKakaoWrap.ShowCommunityViewWithPage(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowCommunityView_s(IntPtr l)
	{
		try
		{
			PlatformKakaoWrap.ShowCommunityView();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowCustomerCenterView_s(IntPtr l)
	{
		try
		{
			// ShowCustomerCenterView_s and ShowEndingPromotionPopups_s both read nothing and push
			// nothing.
			PlatformKakaoWrap.ShowCustomerCenterView();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowEndingPromotionPopups_s(IntPtr l)
	{
		try
		{
			PlatformKakaoWrap.ShowEndingPromotionPopups();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowEventView_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// One string argument is forwarded to ShowEventView, and no result is returned.
			PlatformKakaoWrap.ShowEventView(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowInAppWebView_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l,1,out a1);
			// The string at position 1 goes to ShowInAppWebView unchanged.
			PlatformKakaoWrap.ShowInAppWebView(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ShowNoticeViewForOneDay_s and ShowNoticeView_s both take no arguments and return nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowNoticeViewForOneDay_s(IntPtr l)
	{
		try
		{
			PlatformKakaoWrap.ShowNoticeViewForOneDay();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowNoticeView_s(IntPtr l)
	{
		try
		{
			PlatformKakaoWrap.ShowNoticeView();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowStartingPromotionPopups_s(IntPtr l)
	{
		try
		{
			// This has no input and no result, like the other view and popup callbacks.
			PlatformKakaoWrap.ShowStartingPromotionPopups();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UnregisterOnlinePushListener_s(IntPtr l)
	{
		try
		{
			// This takes nothing and returns nothing, mirroring RegisterOnlinePushListener_s.
			PlatformKakaoWrap.UnregisterOnlinePushListener();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UnregisterUser_s(IntPtr l)
	{
		try
		{
			// No arguments are read and no values are pushed.
			PlatformKakaoWrap.UnregisterUser();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WriteLog_s(IntPtr l)
	{
		try
		{
			System.Int32 a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// An Int32 and then a string are read in that order and forwarded together, so
			// swapping them in a script makes the type check fail.
			PlatformKakaoWrap.WriteLog(a1,a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This adds all 41 static callbacks defined above. The constructor is handled separately by
	/// createTypeMetatable.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"PlatformKakaoWrap");
		addMember(l,BindGuest_s);
		addMember(l,CDNAddress_s);
		addMember(l,CallInit_s);
		addMember(l,EnablePush_s);
		addMember(l,GameServerAddress_s);
		addMember(l,GetMyPlayerData_s);
		addMember(l,GetPlayerId_s);
		addMember(l,GetServerType_s);
		addMember(l,GetToken_s);
		addMember(l,GetValue_s);
		addMember(l,IsEnablePush_s);
		addMember(l,IsGuestLogin_s);
		addMember(l,IsInReview_s);
		addMember(l,IsLoggedIn_s);
		addMember(l,LoadFriendPlayers_s);
		addMember(l,LoadInviteFriends_s);
		addMember(l,LoadRecommendedInviteFriends_s);
		addMember(l,LogoutTwitter_s);
		addMember(l,PostCustomStory_s);
		addMember(l,PostStory_s);
		addMember(l,QueryIsStoryUser_s);
		addMember(l,RefreshLocalIdpProfile_s);
		addMember(l,RegisterOnlinePushListener_s);
		addMember(l,SendGameMessage_s);
		addMember(l,SendInviteMessage_s);
		addMember(l,SendNewInviteMessage_s);
		addMember(l,ShareWithPhoto_s);
		addMember(l,ShowAllowMessageSettingView_s);
		addMember(l,ShowCommunityViewWithId_s);
		addMember(l,ShowCommunityViewWithPage_s);
		addMember(l,ShowCommunityView_s);
		addMember(l,ShowCustomerCenterView_s);
		addMember(l,ShowEndingPromotionPopups_s);
		addMember(l,ShowEventView_s);
		addMember(l,ShowInAppWebView_s);
		addMember(l,ShowNoticeViewForOneDay_s);
		addMember(l,ShowNoticeView_s);
		addMember(l,ShowStartingPromotionPopups_s);
		addMember(l,UnregisterOnlinePushListener_s);
		addMember(l,UnregisterUser_s);
		addMember(l,WriteLog_s);
		// This is called last, once every member is in the table. Passing constructor makes
		// PlatformKakaoWrap constructible from Lua.
		createTypeMetatable(l,constructor, typeof(PlatformKakaoWrap));
	}
}

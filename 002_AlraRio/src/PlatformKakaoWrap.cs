/*
 * Gives a static set of account, push, friend, story, promotion and view entry points, marked
 * CustomLuaClass, that only return fixed values. Flags are false, server addresses and GetValue
 * are null, and server type, token and player id are empty strings. GetMyPlayerData returns an
 * empty JSON object, and the send methods return 0. The remaining methods do nothing, so no
 * callback or listener ever fires from here. Callers must check for both null and empty results,
 * because different getters use different defaults.
 */
using UnityEngine;

[CustomLuaClass]
public class PlatformKakaoWrap {
    /// <summary>
    /// The constructor is public, but every other member is static, so an instance is not needed to
    /// call them.
    /// </summary>
    public PlatformKakaoWrap()
    {
    }


    public static void CallInit(string gameObjectName)
    {
    }


    public static void UnregisterUser()
    {        
    }

    /// <summary>
    /// Both this and IsLoggedIn return false, so code that branches on login state always takes the
    /// signed-out path.
    /// </summary>
    public static bool IsGuestLogin()
    {
        return false;
    }

    public static void BindGuest()
    {
    }

    public static bool IsLoggedIn()
    {
        return false;
    }

    public static bool IsInReview()
    {        
        return false;
    }

    /// <summary>
    /// Returns null, not an empty string, so a caller that builds a URL from it must check for null
    /// first.
    /// </summary>
    public static string GameServerAddress()
    {
        return null;
    }

    public static string CDNAddress()
    {
        return null;
    }

    /// <summary>
    /// Returns null for every key, even ones a caller expects to exist.
    /// </summary>
    public static string GetValue(string key)
    {
        return null;
    }

    public static string GetServerType()
    {
        return string.Empty;
    }

    public static string GetToken()
    {
        return string.Empty;
    }

    public static string GetPlayerId()
    {
        return string.Empty;
    }

    public static void ShowCustomerCenterView()
    {
    }

    public static void ShowEventView(string eventKey)
    {
    }

    public static void ShowNoticeView()
    {
    }

    public static void ShowNoticeViewForOneDay()
    {
    }

    public static void ShowCommunityView()
    {
    }

    public static void ShowCommunityViewWithPage(string pageCode)
    {
    }

    public static void ShowCommunityViewWithId(long articleId)
    {
    }

    public static void RegisterOnlinePushListener()
    {
    }

    public static void UnregisterOnlinePushListener()
    {
    }

    public static void EnablePush(int type, int status)
    {
    }

    /// <summary>
    /// Returns false for every type value, so push settings always read as disabled.
    /// </summary>
    public static bool IsEnablePush(int type)
    {
        return false;
    }

    public static void WriteLog(int type, string content)
    {      
    }

    public static void LoadFriendPlayers()
    {
    }

    /// <summary>
    /// Returns the text of an empty JSON object, so a JSON parser yields an object with no fields
    /// instead of failing.
    /// </summary>
    public static string GetMyPlayerData()
    {
        return "{}";
    }

    public static void RefreshLocalIdpProfile()
    {
    }	

    /// <summary>
    /// Both invite senders return 0 for any input and send nothing.
    /// </summary>
    public static int SendInviteMessage(string uuid, string templateId, string jsonContent)
    {
        return 0;
    }

    public static int SendNewInviteMessage(string uuid, string templateId, string jsonContent)
    {
        return 0;
    }

    public static void LoadInviteFriends(int offset, int limit)
    {
    }

    public static void LoadRecommendedInviteFriends(int offset, int limit)
    {
    }

    /// <summary>
    /// Returns 0 whatever the ids and content are.
    /// </summary>
    public static int SendGameMessage(string idpId, string templateId, string jsonContent)
    {
        return 0;
    }
 
    public static void QueryIsStoryUser()
    {
    }
    
    public static void PostStory(string templateId, string content)
    {
    }

    public static void PostCustomStory(string filePath, string content)
    {
    }

	public static void ShowAllowMessageSettingView()
	{
	}

    public static void ShowInAppWebView(string url)
    {
    }

    public static void ShareWithPhoto(string imgPath, string text, string tags)
    {        
    }


    public static void ShowStartingPromotionPopups()
    {
    }

    public static void ShowEndingPromotionPopups()
    {
    }

    public static void LogoutTwitter()
    {       
    }



}

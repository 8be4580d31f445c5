using System.Collections.Generic;
using SLua;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;
using AppsFlyerSDK;

[CustomLuaClass]
public class NativeUtilsWrap
{
    [CustomLuaClass]
	public enum Rotate
	{
		R_90,
        R_180,
        R_270,
	}

	public static string GetCustomerAppId()
	{
		return "YOUR_APP_ID";
	}

	public static string GetCustomerSecret()
	{
		return "YOUR_APP_SECRET";
	}

    public static string GetResourceVersion()
    {
        string name = AssetCache.AssetAssetName;
		string ver = AssetCache.GetVersion(name);

		return ver;
    }
	
	public static string GetUIVersion()
    {
        string name = AssetCache.UIAssetName;
		string ver = AssetCache.GetVersion(name);

		return ver;
    }

	public static string BundleVersion()
	{
		return NativeUtils.BundleVersion();
	}

	public static string BundleIdentifier()
	{
		return NativeUtils.BundleIdentifier();
	}

    public static void CopyToClipboard(string _val)
    {
        NativeUtils.CopyToClipboard(_val);
    }
    
    public static string GetNetworkStatus()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			return "none";
		}
		else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			return "WiFi";
		}

		return "3G";
	}

    public static void ReportProgress(string achievementID, double progress, LuaFunction luaFunction)
    {
        NativeUtils.ReportProgress(achievementID, progress, delegate(bool result)
                                                                {
                                                                    luaFunction.call(result);
                                                                });
    }
	
	public static void ReportScore(long score, string board, LuaFunction luaFunction)
	{
		NativeUtils.ReportScore(score, board, delegate(bool result)
		                                                        {
																	luaFunction.call(result);
		                                                        });
	}
    
    public static void SocialInit()
	{
		NativeUtils.SocialInit ();
    }

	public static void Exit()
	{
		NativeUtils.Exit();
	}

	public static void OpenURL(string url)
	{
		NativeUtils.OpenURL(url);
	}
    
	public static void WGOpenURL(string url)
	{
		NativeUtils.WGOpenURL(url);
	}

    // 外部调用游戏特定界面
    public static void WGOpenURL2(string url, int screendir)
	{
        NativeUtils.WGOpenURL2(url,screendir);
	}
	
	public static void IosOpenUrl(string url)
	{
		NativeUtils.IosOpenUrl(url);
	}
	
	public static string RegisterChannelId()
	{
		return NativeUtils.RegisterChannelId();
	}
	
	public static string GetChannelId()
	{
		return NativeUtils.GetChannelId();
	}
	
	public static string GetBeforeNoticeData()
	{
		return NativeUtils.GetBeforeNoticeData();
	}
	
	public static string GetGameNoticeData()
	{
		return NativeUtils.GetGameNoticeData();
	}
	
	public static string GetSceneNoticeData(string scene)
	{
		return NativeUtils.GetSceneNoticeData(scene);
	}
    
    public static bool IsOpenInSQGameCenter()
    {
        return NativeUtils.IsOpenInSQGameCenter();
    }
    
    public static bool IsOpenInWXGameCenter()
    {
        return NativeUtils.IsOpenInWXGameCenter();
    }
    
    public static string GetGameCenterOpenId()
    {
        return NativeUtils.GetGameCenterOpenId();
    }
    
    //是否是首次登录
    public static bool IsGameCenterJustLogin()
    {
        return NativeUtils.IsGameCenterJustLogin();
    }

    public static void SetProxyEnabled(bool value)
    {
        NativeUtils.SetProxyEnabled(value);
    }
	public static void WGStartSaveUpdate()
	{
		NativeUtils.WGStartSaveUpdate();
	}

	public static void WGStartGameUpdate()
	{
		NativeUtils.WGStartGameUpdate();
	}

    public static void ShowCommentAlert(string title, string msg, string gotot, string later, string never, string targetUrl)
    {
        NativeUtils.GameShowCommentAlert(title, msg, gotot, later, never, targetUrl);
    }

    public static void ShowNewComment(string targetUrl)
    {
        NativeUtils.GameShowNewComment(targetUrl);
    }

    public static bool isSupportNewComment()
    {
        return NativeUtils.GameisSupportNewComment();
    }
    
    /**
     * iOS 版本大于某值
     * */
    public static bool iOSVersionNewer(string version)
    {
		return false;
    }

// AppsFlyer
    public static string GetAppsFlyerId()
    {
        return AppsFlyer.getAppsFlyerId();
    }

    public static void LogFacebookEvent(string eventName, LuaTable table)
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        foreach (LuaTable.TablePair pair in table)
        {
            parameters.Add(pair.key.ToString(), pair.value);
        }
        FB.LogAppEvent(eventName, parameters);
    }

#if UNITY_IPHONE
    [DllImport ("__Internal")]
    private static extern void _SelectAlbumImage(string tempDir, int width, int height);
#endif

	public static void SelectAlbumImage(int width, int height)
	{
        string tmpPersistentPath = Application.persistentDataPath + "/albumTemp/";
        if (!Directory.Exists(tmpPersistentPath))
        {
            Directory.CreateDirectory(tmpPersistentPath);
        }
#if UNITY_IPHONE
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_SelectAlbumImage(tmpPersistentPath, width, height);
		}
		else
#endif
		{
			NativeUtils.SelectAlbumImage(tmpPersistentPath, width, height);
		}
	}
    
    
    public static void DeleteAlbumTempDir()
    {
        string tmpPersistentPath = Application.persistentDataPath + "/albumTemp/";
        if (Directory.Exists(tmpPersistentPath))
        {
            Directory.Delete(tmpPersistentPath, true);
        }
    }

    public static bool RotateImage(NativeUtilsWrap.Rotate rotate, string fileName, string targetName)
    {
        return NativeUtils.RotateImage(rotate, fileName, targetName);
    }
    
    public static string GetProductInfo(int channelId)
    {
        return SdkPlatformPlugin.Instance.GetProductInfo(channelId);
    }
    
    public static string GetBuySubsInfo(int channelId)
    {
        return SdkPlatformPlugin.Instance.GetBuySubsInfo(channelId);
    }

    public static string GetCurrency()
    {
        return SdkPlatformPlugin.Instance.GetCurrency();
    }

	public static bool SupportsAlternateIcons()
	{
		return SdkPlatformPlugin.Instance.SupportsAlternateIcons();
	}

	public static void SetAlternateIconName(string iconName)
	{
		SdkPlatformPlugin.Instance.SetAlternateIconName(iconName);
	}

    /// <summary>
    /// 申请权限前 检查该权限
    /// </summary>
    /// <param name="permission"></param>
    /// 示例（不同设备权限名字可能会不同，具体参考官方文档）：
    /// Android: android.permission.CAMERA
    /// iOS：NSCameraUsageDescription
	public static int CheckPermission(string permission)
	{
		return NativeUtils.CheckPermission(permission);
	}
    /// <summary>
    /// 申请权限
    /// </summary>
    /// <param name="permission">可以多个权限，用分号（；）隔开</param>
    /// 示例（不同设备权限名字可能会不同，具体参考官方文档）：
    /// Android: android.permission.CAMERA
    /// iOS：NSCameraUsageDescription
	public static void RequestPermissions(string permission)
	{
		NativeUtils.RequestPermissions(permission);
	}

    public static void InitAppStoreUtil()
    {
        NativeUtils.InitAppStoreUtil();
    }

    public static bool IsInitAppStoreUtil()
    {
        return NativeUtils.IsInitAppStoreUtil();
    }

    public static void SetAppStoreProductVisible(string productId,bool visible)
    {
        NativeUtils.SetAppStoreProductVisible(productId,visible);
    }

    /// <summary>
    /// 重启应用
    /// </summary>
    public static void RestartApp()
    {
         NativeUtils.RestartApp();
    }
}

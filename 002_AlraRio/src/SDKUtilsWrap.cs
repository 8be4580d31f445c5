/*
 * Lua calls into these static wrappers, and each one hands its arguments straight to a platform
 * object. Account and payment calls return nothing, so their results have to reach the game by
 * some other path. Device queries and install checks return their values at once. Lua tables cross
 * in two ways: payment and map calls turn them into a single JSON string with Json4Lua, while
 * ShareWithPhoto copies its table into a string-keyed dictionary. Screen-capture calls take the
 * capture area as four floats, and ShareWithPhoto packs them into a Rect.
 */
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;
using System.IO;
using WGFileManager;
using Tss.Sdk;
using Tss.Sdk.Plugin;
using SLua;

/// <summary>
/// Static facade exposed to Lua through SLua. Each method forwards to SdkPlatformManager,
/// SdkPlatformPlugin, BritetixMetaPlugin or NativeUtils and keeps no state of its own. Lua tables are
/// turned into JSON text before they cross to the platform layer.
/// </summary>
[CustomLuaClass]
public class SDKUtilsWrap
{
    #region 方法

    public static string GetPlatform()
    {
        // Every wrapper looks up SdkPlatformManager.instance (or the plugin singletons) when it is
        // called; nothing is cached in this class.
        return SdkPlatformManager.instance.platform;
    }

    #region 登录注销

    public static bool IsUseSdkLogin()
    {
        // Lua can read this flag to decide whether to start the SDK login flow with Login below.
        return SdkPlatformManager.instance.isUseSdkLogin;
    }

    /// <summary>
    /// 登录
    /// </summary>
    public static void Login()
    {
        // Returns nothing, so the outcome of the login has to reach the game through a separate
        // callback path.
        SdkPlatformManager.instance.CallLogin();
    }

    /// <summary>
    /// 切换账号
    /// </summary>
    public static void SwitchAccount()
    {
        SdkPlatformManager.instance.CallSwitchAccount();
    }

    #endregion


    #region 支付

    /// <summary>
    /// 支付，旧的支付接口
    /// </summary>
    public static void Pay(string productId, int price, LuaTable extendTable)
    {
        // The manager receives one JSON string, not the table; the PayNew doc says the table is
        // null when unused, and whatever Json4Lua.Serialize yields for that is passed on
        // unchanged.
        string extendString = Json4Lua.Serialize(extendTable);
        SdkPlatformManager.instance.CallPay(productId, price, extendString);
    }

    /// <summary>
    /// 支付，新的支付接口
    /// </summary>
    /// <param name="channelId">渠道号</param>
    /// <param name="productId">计费商品ID</param>
    /// <param name="price">价格</param>
    /// <param name="extendTable">扩展字段Map，不使用时为null</param>
    public static void PayNew(string channelId, string productId, int price, LuaTable extendTable)
    {
        string extendString = Json4Lua.Serialize(extendTable);
        // Same conversion as Pay; the only difference is the leading channelId argument passed to
        // the manager.
        SdkPlatformManager.instance.CallPayNew(channelId, productId, price, extendString);
    }

    #endregion

    #region 渠道功能接口
    /// <summary>
    /// 调用平台功能，extendTable为扩展字段
    /// </summary>
    public static void CallMap(LuaTable extendTable)
    {
        string extendString = Json4Lua.Serialize(extendTable);
        // CallMap and UpdateMap convert their table the same way and differ only in which manager
        // method receives the JSON.
        SdkPlatformManager.instance.CallMap(extendString);
    }

    public static void UpdateMap(LuaTable extendTable)
    {
        string extendString = Json4Lua.Serialize(extendTable);
        SdkPlatformManager.instance.UpdateMap(extendString);
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public static void Exit()
    {
        SdkPlatformManager.instance.CallExit();
    }

    /// <summary>
    /// 调用客服
    /// </summary>
    public static void CallJira()
    {
        SdkPlatformManager.instance.CallJira();
    }

    /// <summary>
    /// 账号切换通知
    /// </summary>
    public static void ChangeGameUserId(string gameUserId, string roleName)
    {
        SdkPlatformManager.instance.CallChangeGameUserId(gameUserId, roleName);
    }

    public static void CallChangeGameUserIdForPartitionedGame(string gameUserId, string gamePartition, string gameServerId, string serverName, string gameRoleId, string roleName)
    {
        // Unlike ChangeGameUserId, which passes only user id and role name, this variant also
        // sends partition, server id, server name and role id, in this order.
        SdkPlatformManager.instance.CallChangeGameUserIdForPartitionedGame(gameUserId, gamePartition, gameServerId, serverName, gameRoleId, roleName);
    }

    /// <summary>
    /// 通知SDK进行某操作
    /// </summary>
    /// <param name="functionName">调用名</param>
    /// <param name="param">参数JSON串</param>
    public static void CallSdkFunction(string functionName, string param)
    {
        // Here param is passed through as it is, so the Lua caller must already have built the
        // JSON text; no Json4Lua conversion happens.
        SdkPlatformManager.instance.CallSdkFunction(functionName, param);
    }

    /// <summary>
    /// QQ登录
    /// </summary>
    public static void CallQQLogin()
    {
        SdkPlatformManager.instance.CallQQLogin();
    }

    /// <summary>
    /// 微信登录
    /// </summary>
    public static void CallWeixinLogin()
    {
        SdkPlatformManager.instance.CallWeixinLogin();
    }

    /// <summary>
    /// 获取微信用户个人信息
    /// </summary>
    public static void CallWGQueryWXMyInfo()
    {
        SdkPlatformManager.instance.CallWGQueryWXMyInfo();
    }

    /// <summary>
    /// 游客登录
    /// </summary>
    public static void CallGuestLogin()
    {
        SdkPlatformManager.instance.CallGuestLogin();
    }

    /// <summary>
    /// 重置游客账号
    /// </summary>
    public static void CallGuestReset()
    {
        SdkPlatformManager.instance.CallGuestReset();
    }

    /// <summary>
    /// 平台是否已安装微信app
    /// </summary>
    public static bool CallIsWeixinAppInstalled()
    {
        // These checks return their answer synchronously, so Lua can use them before choosing a
        // login button.
        return SdkPlatformManager.instance.CallIsWeixinAppInstalled();
    }

    /// <summary>
    /// 平台是否已安装QQapp
    /// </summary>
    public static bool CallIsQQAppInstalled()
    {
        return SdkPlatformManager.instance.CallIsQQAppInstalled();
    }

    /// <summary>
    /// 校验Token
    /// </summary>
    public static bool CallCheckToken()
    {
        return SdkPlatformManager.instance.CallCheckToken();
    }
    #endregion

    //分享图片
    public static void ShareWithPhoto(string camerName, string pf, float x, float y, float width, float height, LuaFunction callback, LuaTable args)
    {
        // A dictionary is always passed on, even when args is null; in that case it is simply
        // empty.
        var luaDic = new Dictionary<string, object>();
        if (args != null)
        {
            foreach (var item in args)
            {
                // Keys are turned into strings with ToString, so a Lua array index 1 becomes "1".
                // A table holding both [1] and ["1"] therefore produces the same key twice, and
                // Dictionary.Add throws ArgumentException.
                luaDic.Add(item.key.ToString(), item.value);
            }
        }
        // The four floats become one Rect here, which describes the capture area for the named
        // camera.
        SdkPlatformManager.instance.ShareWithPhoto(camerName, pf, new Rect(x, y, width, height), callback, luaDic);
    }

    //保存图片
    public static void SaveLocalPhoto(string filePath)
    {
        // A missing file makes this return silently, with no plugin call and nothing reported back
        // to Lua.
        if (!File.Exists(filePath)) return;
        SdkPlatformPlugin.Instance.saveLocalPhoto(filePath);
    }

    public static void ShareToFBFriendWithURL(string contentURL)
    {
        // The manager method is ShareWithURL; nothing in the arguments marks the share as going to
        // a friend.
        Debug.Log("sdkuitlswarps ShareWithURL");
        SdkPlatformManager.instance.ShareWithURL(contentURL);
    }

    public static void WGSendToQQWithPhoto(int scene, string imgPath, string cameraName, float x, float y, float width, float height, LuaFunction callback)
    {
        // The capture area is forwarded as four separate floats rather than a Rect, unlike
        // ShareWithPhoto.
        SdkPlatformManager.instance.WGSendToQQWithPhoto(scene, imgPath, cameraName, x, y, width, height, callback);
    }

    public static void WGSendToWeixinWithPhotoPath(int scene, string mediaTagName, string imgPath, string messageExt, string mediaAction,
        string cameraName, float x, float y, float width, float height, LuaFunction callback)
    {      
        SdkPlatformManager.instance.WGSendToWeixinWithPhotoPath(scene, mediaTagName, imgPath, messageExt, mediaAction, cameraName, x, y, width, height, callback);
    }

    public static string SaveToLocal(string cameraName, string pf, float x, float y, float width, float height, LuaFunction callback)
    {
        // The returned string is whatever the manager's SaveToLocal gives back; the callback is
        // handed on for the manager to use.
        return SdkPlatformManager.instance.SaveToLocal(cameraName, pf, x, y, width, height, callback);
    }

    public static string GetURLSchemeData()
    {
        // Read from SdkPlatformPlugin rather than the manager; OpenScheme below goes to the same
        // plugin instance.
        return SdkPlatformPlugin.Instance.GetURLSchemeData();
    }

    public static void OpenScheme(string url)
    {
        SdkPlatformPlugin.Instance.OpenScheme(url);
    }

    #region 设备属性

    public static string GetUdid()
    {
        // Each device getter calls the static BritetixMetaPlugin method directly, with no caching,
        // so every call asks the plugin again.
        return BritetixMetaPlugin.getUdid();
    }

    public static string GetDcSessionId()
    {
        return BritetixMetaPlugin.getDcSessionId();
    }

    public static string GetInstallKey()
    {
        return BritetixMetaPlugin.getInstallKey();
    }

    public static string GetAppName()
    {
        return BritetixMetaPlugin.getAppName();
    }

    public static string GetAppVersion()
    {
        return BritetixMetaPlugin.getAppVersion();
    }

    public static string GetDeviceId()
    {
        return BritetixMetaPlugin.getDeviceId();
    }

    public static string GetIDFA()
    {
        return BritetixMetaPlugin.getIDFA();
    }

    public static string GetMacAddress()
    {
        return BritetixMetaPlugin.getMacAddress();
    }

    public static bool IsRootOrJailBroken()
    {
        return BritetixMetaPlugin.isRootOrJailBroken();
    }

    public static bool IsEmulator()
    {
        return BritetixMetaPlugin.isEmulator();
    }

    public static string GetCountry()
    {
        return BritetixMetaPlugin.getCountry();
    }

    public static string GetLanguage()
    {
        return BritetixMetaPlugin.getLanguage();
    }

    public static string GetCurTime()
    {
        return BritetixMetaPlugin.getCurTime();
    }

    public static string GetCurTimeZone()
    {
        return BritetixMetaPlugin.getCurTimeZone();
    }

    public static string GetDeviceBootTime()
    {
        return BritetixMetaPlugin.getDeviceBootTime();
    }

    public static int GetNetWorkType()
    {
        // The int code is passed through as the plugin returns it; its meaning is defined by the
        // plugin.
        return BritetixMetaPlugin.getNetWorkType();
    }

    public static int GetBattery()
    {
        return BritetixMetaPlugin.getBattery();
    }

    public static string GetGoogleAid()
    {
        return BritetixMetaPlugin.getGoogleAid();
    }

    public static string GetVersionCode()
    {
        // The Lua-facing name GetVersionCode is mapped to getBuildVersion.
        return BritetixMetaPlugin.getBuildVersion();
    }

    #endregion

    #region SDK功能接口
    public static void WGSendToQQ(int scene, string title, string desc, string url, string imgUrl, byte[] imgData)
    {
        // imgData is forwarded as the same array reference, without copying or checking.
        SdkPlatformPlugin.Instance.WGSendToQQ(scene, title, desc, url, imgUrl, imgData);
    }

    public static void WGSendToQQGameFriend(int act, string fopenid, string title, string summary, string targetUrl, string imgUrl, string previewText, string gameTag)
    {
        SdkPlatformPlugin.Instance.WGSendToQQGameFriend(act, fopenid, title, summary, targetUrl, imgUrl, previewText, gameTag);
    }

    public static void WGSendToWX(string title, string description, string mediaTagname, byte[] thumbImgData, string messageExt)
    {
        SdkPlatformPlugin.Instance.WGSendToWX(title, description, mediaTagname, thumbImgData, messageExt);
    }

    public static void WGSendToWXGameFriend(string friendOpenId, string title, string description, string messageExt, string mediaTagname, string thumbmediaId)
    {
        SdkPlatformPlugin.Instance.WGSendToWXGameFriend(friendOpenId, title, description, messageExt, mediaTagname, thumbmediaId);
    }

    /// <summary>
    /// 刷新微信Token
    /// </summary>
    public static void WGRefreshWXToken()
    {
        // Token refresh and platform id go through NativeUtils instead of the manager or plugin
        // singletons.
        NativeUtils.WGRefreshWXToken();
    }

    /// <summary>
    /// 获取平台 ID
    /// </summary>
    public static string WGGetPlatformId()
    {
        return NativeUtils.WGGetPlatformId();
    }
    #endregion

    // ios clientbuy
    public static string GetAppStoreProductId()
    {
        // Reads the product id held by the plugin; clearing it is the separate call
        // ClearAppStoreProductId below.
        return SdkPlatformPlugin.Instance.GetAppStoreProductId();
    }

    public static void ClearAppStoreProductId()
    {
        SdkPlatformPlugin.Instance.ClearAppStoreProductId();
    }

    #endregion
}

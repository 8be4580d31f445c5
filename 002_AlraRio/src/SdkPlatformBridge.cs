/*
 * Platform SDK callbacks arrive as overrides of SdkPlatformGameBridgeBase and are mostly relayed
 * by name into a Lua table that SetLuaClass installs. CallMethod looks up the function field with
 * the given name and calls it, so Lua must provide functions whose names match the strings used
 * here exactly. Several callbacks first parse a JSON payload with JSONObject or MiniJSON and pass
 * the fields to Lua as separate arguments. App download progress and state go to SaveUpdateApk
 * instead of Lua. OnSDKExit quits at once, while OnNoSDKExit falls back to a quit dialog when Lua
 * has no handler. Until SetLuaClass runs, relayed callbacks are only logged.
 */
using System;
using System.Text;
using UnityEngine;
using MiniJSON;
using System.Collections.Generic;
using WGFileManager;

public class SdkPlatformBridge : SdkPlatformGameBridgeBase
{
    //lua 回调的类
    private SLua.LuaTable luaClassIntance;
    /// <summary>
    /// Static, so a single delegate is shared by every bridge instance. onRequestPermissionsResult
    /// invokes it before telling Lua.
    /// </summary>
    public static Action<string, int> RequestPermissionCallbck;

    public SdkPlatformBridge()
    {
    }

    /// <summary>
    /// Until this runs, CallMethod only logs and returns null. Calling it again replaces the table,
    /// so later callbacks go to the new one.
    /// </summary>
    public void SetLuaClass(SLua.LuaTable table)
    {
        luaClassIntance = table;
    }

    public override void HeLogin()
    {
        CallMethod("HeLogin");
    }

    public override void HeSwitchAccount()
    {
        CallMethod("HeSwitchAccount");
    }

    public override string GetData(int index)
    {
        // The result is null when the Lua table is missing, when it has no GetData function, or
        // when the Lua function returns something that is not a string.
        return CallMethod("GetData", index) as string;
    }

    public override void OnLoginSuccess(string userID, string userName, string platformToken, string extendString)
    {
        CallMethod("OnLoginSuccess", userID, userName, platformToken, extendString);
    }

    //获取绑定关系
    public override void OnRelationNotify(string info)
    {
        Debug.Log("OnRelationNotify:" + info);
        // Fields missing from the payload become empty strings through GetJsonStrFiled, so Lua
        // always receives six strings.
        JSONObject jo = new JSONObject(info);
        string gender = this.GetJsonStrFiled(jo, "gender");
        string nickName = this.GetJsonStrFiled(jo, "nickName");
        string openId = this.GetJsonStrFiled(jo, "openId");
        string pictureLarge = this.GetJsonStrFiled(jo, "pictureLarge");
        string pictureMiddle = this.GetJsonStrFiled(jo, "pictureMiddle");
        string pictureSmall = this.GetJsonStrFiled(jo, "pictureSmall");
        // The argument order (gender, nickName, openId, then large, middle and small pictures)
        // must match the parameters of the Lua handler.
        CallMethod("OnRelationNotify", gender, nickName, openId, pictureLarge, pictureMiddle, pictureSmall);
    }

    public override void OnLoginFailure()
    {
        CallMethod("OnLoginFailure");
    }

    public override void OnLoginAbort()
    {
        CallMethod("OnLoginAbort");
    }

    public override void OnLogoutSuccess()
    {
        CallMethod("OnLogoutSuccess");
    }

    public override void OnLogoutFailure()
    {
        CallMethod("OnLogoutFailure");
    }

    public override void OnRefreshToken(string newUserID, string newUserName, string newToken, string extendString)
    {
        CallMethod("OnRefreshToken", newUserID, newUserName, newToken, extendString);
    }

    public override void OnPaySuccess(string orderId)
    {
        CallMethod("OnPaySuccess", orderId);
    }

    public override void OnPayFailure(string errorCode, string orderId, string message)
    {
        CallMethod("OnPayFailure", errorCode, orderId, message);
    }

    public override void OnPayAbort(string orderId)
    {
        CallMethod("OnPayAbort", orderId);
    }

    public override void OnPayPending(string orderId)
    {
        CallMethod("OnPayPending", orderId);
    }

    public override void OnPayBritetixNotInit(string orderId)
    {
        CallMethod("OnPayBritetixNotInit", orderId);
    }

    public override void OnPayWithForbiddenCurrency(string orderId)
    {
        CallMethod("OnPayWithForbiddenCurrency", orderId);
    }

    public override void OnSDKExit()
    {
        // Quits directly without asking Lua.
        Application.Quit();
    }

    public override void OnNoSDKExit()
    {
        // Lua gets the first chance. The fallback dialog appears only when no table is set or the
        // table has no OnNoSDKExit field, so a Lua handler fully replaces it.
        CallMethod("OnNoSDKExit");
        if (luaClassIntance == null || luaClassIntance["OnNoSDKExit"] == null)
        {
            // The dialog uses the BtnQuitApp boot string and passes a callback that quits the
            // application.
            BasicTipWindow.ShowDialog(BasicTipWindowType.Ok, string.Empty, null, BootStringTable.Get("BtnQuitApp")
                , null, () =>
                {
                    Application.Quit();
                }, null);
        }
    }

    public override void ChoosePlatform()
    {
        CallMethod("ChoosePlatform");
    }

    public override void onTextMessage(string info)
    {
        // Push and wake-up callbacks relay the raw info string, unparsed, under a Lua name
        // identical to the C# method name.
        CallMethod("onTextMessage", info);
    }

    public override void onRegisterResult(string info)
    {
        CallMethod("onRegisterResult", info);
    }

    public override void onUnregisterResult(string info)
    {
        CallMethod("onUnregisterResult", info);
    }

    public override void onSetTagResult(string info)
    {
        CallMethod("onSetTagResult", info);
    }

    public override void onDeleteTagResult(string info)
    {
        CallMethod("onDeleteTagResult", info);
    }

    public override void onNotifactionShowedResult(string info)
    {
        CallMethod("onNotifactionShowedResult", info);
    }

    public override void onNotifactionClickedResult(string info)
    {
        CallMethod("onNotifactionClickedResult", info);
    }

    public override void OnGameComment(string info)
    {
        CallMethod("OnGameComment", info);
    }

    public override void OnWakeupNotify(string info)
    {
        CallMethod("OnWakeupNotify", info);
    }
    //------------------------分享状态---------------
    public override void onShareSuccess(string msg)
    {
        Util.LogInfo("sdkplatfrombridge", "onShareSuccess");
        // Each share outcome is logged and then relayed with its message to a Lua function of the
        // same name.
        CallMethod("onShareSuccess", msg);
    }
    public override void onShareNetworkErr(string msg)
    {
        Util.LogInfo("sdkplatfrombridge", "onShareNetworkErr");
        CallMethod("onShareNetworkErr", msg);
    }

    public override void onShareFailure(string msg)
    {
        Util.LogInfo("sdkplatfrombridge", "onShareFailure");
        CallMethod("onShareFailure", msg);
    }

    public override void onShareUserCancel(string msg)
    {
        Util.LogInfo("sdkplatfrombridge", "sdkplatfrombridge");
        CallMethod("onShareUserCancel", msg);
    }

    public override void onShareNotInstall(string msg)
    {
        Util.LogInfo("sdkplatfrombridge", "sdkplatfrombridge");
        CallMethod("onShareNotInstall", msg);
    }

    #region//-------解析android发来的json信息
    public override void OnCheckNeedUpdateInfo(string info)
    {
        Debug.Log("OnCheckNeedUpdateInfo:" + info);
        JSONObject jo = new JSONObject(info);
        long newApkSize = this.GetJsonLongFiled(jo, "newApkSize");
        string newFeature = this.GetJsonStrFiled(jo, "newFeature");
        long patchSize = this.GetJsonLongFiled(jo, "patchSize");
        long status = this.GetJsonLongFiled(jo, "status");
        string updateDownloadUrl = this.GetJsonStrFiled(jo, "updateDownloadUrl");
        long updateMethod = this.GetJsonLongFiled(jo, "updateMethod");
    }

    public override void OnDownloadAppProgressChanged(string info)
    {
        Debug.Log("OnDownloadAppProgressChanged:" + info);
        JSONObject jo = new JSONObject(info);
        long receiveDataLen = this.GetJsonLongFiled(jo, "receiveDataLen");
        long totalDataLen = this.GetJsonLongFiled(jo, "totalDataLen");
        // Received and total byte counts go to the SaveUpdateApk singleton, and Lua is not called.
        SaveUpdateApk.Instance().UpdateProgress(receiveDataLen, totalDataLen);
    }

    public override void OnDownloadAppStateChanged(string info)
    {
        Debug.Log("OnDownloadAppStateChanged:" + info);
        JSONObject jo = new JSONObject(info);
        long state = this.GetJsonLongFiled(jo, "state");
        long errorCode = this.GetJsonLongFiled(jo, "errorCode");
        string errorMsg = this.GetJsonStrFiled(jo, "errorMsg");
        // Only the parsed state value is handed to SaveUpdateApk.
        SaveUpdateApk.Instance().UpdateState(state);
    }

    public override void OnDownloadYYBProgressChanged(string info)
    {
        Debug.Log("OnDownloadYYBProgressChanged:" + info);
        JSONObject jo = new JSONObject(info);
        string url = this.GetJsonStrFiled(jo, "url");
        long receiveDataLen = this.GetJsonLongFiled(jo, "receiveDataLen");
        long totalDataLen = this.GetJsonLongFiled(jo, "totalDataLen");
    }

    public override void OnDownloadYYBStateChanged(string info)
    {
        Debug.Log("OnDownloadYYBStateChanged:" + info);
        JSONObject jo = new JSONObject(info);
        string url = this.GetJsonStrFiled(jo, "url");
        long state = this.GetJsonLongFiled(jo, "state");
        long errorCode = this.GetJsonLongFiled(jo, "errorCode");
        string errorMsg = this.GetJsonStrFiled(jo, "errorMsg");
    }

    /// <summary>
    /// Returns an empty string for a null object and for an absent key. The conditional tests
    /// json[key] through JSONObject's bool conversion before reading .str.
    /// </summary>
    private string GetJsonStrFiled(JSONObject json, string key)
    {
        if (json == null)
        {
            return string.Empty;
        }
        string value1 = (json[key] ? json[key].str : string.Empty);
        return value1;
    }

    /// <summary>
    /// Reads the field's text and parses it, so "2048" gives 2048. An absent key gives 0. Text that
    /// long.Parse rejects, such as "abc" or an empty string, is caught and logged with the key, and
    /// also gives 0. A result of 0 therefore does not tell a real zero from a missing or bad field.
    /// </summary>
    private long GetJsonLongFiled(JSONObject json, string key)
    {
        if (json == null)
        {
            return 0;
        }
        try
        {
            long value1 = (json[key] ? long.Parse(json[key].str) : 0);
            return value1;
        }
        catch (Exception)
        {
            Debug.Log("key:" + key + "  json fail");
        }

        return 0;
    }
    #endregion

    //------------------------------错误消息广播-------------------
    public override void OnErrorBroadcast(string msg)
    {
        Util.LogInfo("sdkplatfrombridge", "OnErrorBroadcast");
        // The Lua function is named onErrorBroadcast, starting with a lowercase o, unlike the C#
        // override; OnStartBroadcast below follows the same pattern.
        CallMethod("onErrorBroadcast", msg);
    }
    //------------------------开始广播-------------------------
    public override void OnStartBroadcast(string msg)
    {
        Util.LogInfo("sdkplatfrombridge", "OnStartBroadcast");
        CallMethod("onStartBroadcast", msg);
    }

    public override void OnOpenURL(string value)
    {
        Util.LogInfo("sdkplatfrombridge", "OnOpenURL:" + value);
        CallMethod("OnOpenURL", value);
    }

    public override void OpenSchemeCallback(string success)
    {
        Util.LogInfo("sdkplatfrombridge", "OpenSchemeCallback:" + success);
        CallMethod("OpenSchemeCallback", success);
    }

    public override void onDnsNotify(string msg)
    {
        Util.LogInfo("sdkplatfrombridge", "onDnsNotify");
        CallMethod("onDnsNotify", msg);
    }

    public override void onSelectedAlbum(string content)
    {
        Util.LogInfo("sdkplatfrombridge", "onSelectedAlbum");
        try {
            // An exception from parsing or from reading the fields still reaches Lua: the catch
            // block sends success false, a null path and the exception message.
            var dict = MiniJSON.Json.Deserialize(content) as Dictionary<string, object>;
            bool success = MiniJSONUtil.GetBool(dict, "success", false);
            string path = MiniJSONUtil.GetString(dict, "path");
            string msg = MiniJSONUtil.GetString(dict, "msg");
            CallMethod("onSelectedAlbum", success, path, msg);
        } catch (Exception e) {
            Debug.LogError(e);
            CallMethod("onSelectedAlbum", false, null, e.Message);
        }
    }

    public override void onMapNotify(string content)
    {
        Util.LogInfo("sdkplatfrombridge", "onMapNotify");
        try {
            // The Lua function is named onMap, not onMapNotify. Any exception from the call is
            // logged and swallowed.
            CallMethod("onMap", content);
        } catch (Exception e) {
            Debug.LogError(e);
        }
    }

    public override void onRequestPermissionsResult(string content)
    {
        Util.LogInfo("sdkplatfrombridge", "onRequestPermissionsResult:" + content);
        try {
            var dict = MiniJSON.Json.Deserialize(content) as Dictionary<string, object>;
            var permission = MiniJSONUtil.GetString(dict, "permission");
            var result = MiniJSONUtil.GetInt(dict, "result");
            // The C# delegate runs before the Lua handler, with the same permission and result
            // values.
            if (RequestPermissionCallbck != null)
            {
                RequestPermissionCallbck.Invoke(permission, result);
            }
            CallMethod("onRequestPermissionsResult", permission, result);
        }
        catch (Exception e) {
            Debug.LogError(e);
            // When parsing throws before the delegate runs, only Lua is told, using an empty
            // permission and result -1.
            CallMethod("onRequestPermissionsResult", string.Empty, -1);
        }
    }

    public override void onWebviewNotify(string json)
    {
        try {
            // A direct cast is used here, so JSON that is not an object throws
            // InvalidCastException. The catch only logs it, and Lua gets no call in that case.
            var dict = (Dictionary<string, object>)MiniJSON.Json.Deserialize(json);
            var flag = MiniJSONUtil.GetInt(dict, "flag");
            var msg = MiniJSONUtil.GetString(dict, "msg");
            CallMethod("onWebviewNotify", flag, msg);
        } catch(Exception e)
        {
            Debug.LogError(e);
        }
    }

    public override void onRealNameAuthNotify(string json)
    {
        try {
            var dict = (Dictionary<string, object>)MiniJSON.Json.Deserialize(json);
            var flag = MiniJSONUtil.GetInt(dict, "flag");
            var errorCode = MiniJSONUtil.GetInt(dict, "errorCode");
            var msg = MiniJSONUtil.GetString(dict, "msg");
            // Lua receives flag and msg, in that order.
            CallMethod("onRealNameAuthNotify", flag, msg);
        } catch(Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Has three outcomes. With no table set, it logs the function name and the arguments joined
    /// with trailing commas, so ("OnPaySuccess", "A1") logs "args:A1,", and returns null. With a
    /// matching field, that field must hold a function; it is called with the arguments, and its
    /// result is returned. With no matching field, it logs an error and returns null.
    /// </summary>
    private object CallMethod(string funcName, params object[] args)
    {
        if(luaClassIntance == null)
        {
            Debug.LogError("SdkPlatformBridge lua not init");
            var sb = new StringBuilder();
            foreach(var arg in args)
            {
                sb.Append(arg).Append(",");
            }
            Debug.Log("SdkPlatformBridge funcName:" + funcName + " args:" + sb.ToString());
            return null;
        }

        if (luaClassIntance[funcName] != null)
        {
            return (luaClassIntance[funcName] as SLua.LuaFunction).call(args);
        }
        Debug.LogError("SdkPlatformBridge function not found :" + funcName);
        return null;
    }
}

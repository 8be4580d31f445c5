using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The plugin SdkPlatformPlugin.Instance creates for the Facebook build. Sign-in is the game's own
/// (HeLogin), and every call the base class would make into Java without a guard is answered here,
/// so the game runs off Android too. Payment always ends unpaid.
/// </summary>
public class SDKPlatformFacebook : SdkPlatformPlugin
{
    /// <summary>
    /// The code onPayFailure gets when no billing service can take the payment; 3 is the Android
    /// billing code for "billing unavailable".
    /// </summary>
    public const string PAY_UNAVAILABLE_ERROR_CODE = "3";

    public override string GetPlatform()
    {
        return "facebook";
    }

    /// <summary>
    /// False, so SdkPlatformManager.CallLogin runs the game's own HeLogin path.
    /// </summary>
    public override bool GetIsUseSdkLogin()
    {
        return false;
    }

    public override bool IsSecondSplashNeeded()
    {
        return false;
    }

    /// <summary>
    /// No payment can be made: the answer is onPayFailure with PAY_UNAVAILABLE_ERROR_CODE, sent
    /// back through SdkPlatformManager a frame later, as the SDK's own message would be.
    /// </summary>
    public override void CallPay(string productId, int price, string extendString)
    {
        Debug.Log("SDKPlatformFacebook CallPay productId:" + productId + " price:" + price + " unpaid");
        AnswerPayFailure("no billing service for product " + productId);
    }

    public override void CallPayNew(string channelId, string productId, int price, string extendString)
    {
        Debug.Log("SDKPlatformFacebook CallPayNew channelId:" + channelId + " productId:" + productId + " price:" + price + " unpaid");
        AnswerPayFailure("no billing service for product " + productId + " on channel " + channelId);
    }

    /// <summary>
    /// Without an SD card the base class' Java lookup would give no folder, so pictures go to the
    /// persistent data folder.
    /// </summary>
    public override string GetExternalStorageDirectory()
    {
        return Application.persistentDataPath;
    }

    /// <summary>
    /// The app was not opened through a URL scheme.
    /// </summary>
    public override string GetURLSchemeData()
    {
        return string.Empty;
    }

    /// <summary>
    /// No app here handles the scheme, so the callback reports "false".
    /// </summary>
    public override void OpenScheme(string url)
    {
        Debug.Log("SDKPlatformFacebook OpenScheme " + url + " not handled");
        if (SdkPlatformManager.instance != null)
        {
            SdkPlatformManager.instance.OpenSchemeCallback("false");
        }
    }

    /// <summary>
    /// Facebook is not installed here: the share ends with onShareNotInstall and the share flag.
    /// </summary>
    public override void ShareWithPhoto(string imgPath, Dictionary<string, object> args)
    {
        string pf = args != null && args.ContainsKey("pf") ? Convert.ToString(args["pf"]) : string.Empty;
        if (SdkPlatformManager.instance != null)
        {
            SdkPlatformManager.instance.onShareNotInstall(pf);
        }
    }

    public override void ShareWithURL(string contentURL)
    {
        if (SdkPlatformManager.instance != null)
        {
            SdkPlatformManager.instance.onShareNotInstall(contentURL);
        }
    }

    private void AnswerPayFailure(string message)
    {
        SdkPlatformManager manager = SdkPlatformManager.instance;
        if (manager == null)
        {
            Debug.LogError("SDKPlatformFacebook pay answer dropped: no SdkPlatformManager");
            return;
        }
        JSONObject info = new JSONObject();
        info.AddField("errorCode", PAY_UNAVAILABLE_ERROR_CODE);
        info.AddField("orderId", string.Empty);
        info.AddField("message", "unpaid: " + message);
        manager.StartCoroutine(SendPayFailure(manager, info.ToString()));
    }

    private static IEnumerator SendPayFailure(SdkPlatformManager manager, string info)
    {
        yield return null;
        manager.onPayFailure(info);
    }
}

/*
 * Wraps calls into Android Java classes. A lazily created singleton builds one class handle for
 * device utilities when it is constructed, and a second one for the SDK proxy when CallInit runs.
 * CallInit must come first: it passes the proxy a callback object, and Java uses that object to
 * read game data from SdkPlatformManager.instance. Login, payment, exit and user-change calls
 * forward fixed method names and arguments to the proxy, and they log any exception instead of
 * throwing it. The platform queries and the scheme calls let exceptions escape. Many other virtual
 * methods only return defaults, which subclasses replace.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// SDK平台关联层，用于作为C#层面对平台特性差异的抽象工具
/// </summary>
public class SdkPlatformPlugin
{
    /// <summary>
    /// Implements the Java interface named in the base call, so that Java code can call back into
    /// C# for data.
    /// </summary>
    private class BritetixUnityGameDataGetter : UnityEngine.AndroidJavaProxy
    {
        public BritetixUnityGameDataGetter() : base("com.beltedor.britetix.android.unity.BritetixUnityGameDataGetter") { }
        /// <summary>
        /// The lowercase name must match the Java interface method, because AndroidJavaProxy
        /// dispatches calls by method name. The keys string goes to the manager unchanged.
        /// </summary>
        public string getData(string keys)
        {
            return SdkPlatformManager.instance.GetData(keys);
        }
    }

    /// <summary>
    /// Made by the field initializer, so it exists as soon as an instance does and does not depend
    /// on CallInit.
    /// </summary>
    protected UnityEngine.AndroidJavaClass nativeUtil = new UnityEngine.AndroidJavaClass("com.beltedor.kirara.NativeUtil");
    /// <summary>
    /// Set only inside CallInit. Until then, every method that calls CallStatic on it hits a null
    /// reference.
    /// </summary>
    protected UnityEngine.AndroidJavaClass britetixUnityProxyClass = null;

    private static SdkPlatformPlugin _Instance = null;

    /// <summary>
    /// The first read builds an SDKPlatformFacebook, so the virtual calls below run that subclass's
    /// overrides. Later reads reuse the same object.
    /// </summary>
    public static SdkPlatformPlugin Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new SDKPlatformFacebook();
            }
            return _Instance;
        }
    }

    #region 这一部分用于平台特色差异的抽象
    /// <summary>
    /// 标志当前使用平台SDK的信息
    /// </summary>
    virtual public string GetPlatform()
    {
        // Has no try/catch, so this throws if CallInit has not set britetixUnityProxyClass, unlike the
        // Call methods, which log and return.
        return britetixUnityProxyClass.CallStatic<string>("getPlatform");
    }

    /// <summary>
    /// Queries Java on every call without caching, and has no try/catch, so it fails the same way
    /// GetPlatform does.
    /// </summary>
    virtual public bool GetIsUseSdkLogin()
    {
        return britetixUnityProxyClass.CallStatic<bool>("getIsUseSdkLogin");
    }
    /// <summary>
    /// 这个标志用于判断当前平台的SDK是否需要手动加载第二个Splash
    /// </summary>
    /// <returns></returns>
    virtual public bool IsSecondSplashNeeded()
    {
        // Throws rather than returning false when the proxy is not ready.
        return britetixUnityProxyClass.CallStatic<bool>("isSecondSplashNeeded");
    }
    #endregion


    #region 调用SDK插件接口的方法（具体可以查看C#定义）

    /// <summary>
    /// Must run before any other britetixUnityProxyClass call. If the Java class cannot be loaded, the
    /// field stays null and the error is only logged.
    /// </summary>
    virtual public void CallInit(string gameObject)
    {     
    	try
    	{ 
			// The field is assigned before callInit runs. So if callInit itself throws, the field
			// is already non-null and later calls still reach Java.
			britetixUnityProxyClass = new UnityEngine.AndroidJavaClass("com.beltedor.britetix.android.unity.BritetixUnityProxy");
			// A new getter object is created for each CallInit call and handed over with the name
			// string.
			britetixUnityProxyClass.CallStatic("callInit", gameObject, new BritetixUnityGameDataGetter());
    	}
    	catch (Exception e)
    	{
    		UnityEngine.Debug.Log("SdkPlugin CallInit gameObject = " + gameObject + " Error! " + e.ToString());
    	}
    }


    /// <summary>
    /// Like the other Call methods, a null proxy causes a NullReferenceException that is caught and
    /// logged, so nothing reaches the caller.
    /// </summary>
    virtual public void CallLogin()
    {       
    	try
    	{ 
    		britetixUnityProxyClass.CallStatic("callLogin");
    	}
    	catch (Exception e)
    	{
    		UnityEngine.Debug.Log("SdkPlugin CallLogin Error! " + e.ToString());
    	}
    }

    virtual public void CallSwitchAccount()
    {
    	try
        {
            britetixUnityProxyClass.CallStatic("callSwitchAccount");
    	}
        catch (Exception e)
        {
            UnityEngine.Debug.Log("SdkPlugin CallSwitchAccount Error! " + e.ToString());
        }
    }

    virtual public void CallPay(string productId, int price,string extendString)
    {       
    	try
    	{ 
    		// The Java static method must accept a string, an int and a string in this order, or
    		// the call fails and is only logged.
    		britetixUnityProxyClass.CallStatic("callPay", productId, price,extendString);
    	}
    	catch (Exception e)
    	{
    		// Logs every argument on its own line, so a failed purchase can be matched to its
    		// product.
    		UnityEngine.Debug.Log("SdkPlugin CallPay : " + "\nproductId:" + productId + "\nprice:" + price + "\nextendString:" + extendString + "\nError! " + e.ToString());
    	}
    }

    virtual public void CallPayNew(string channelId,string productId, int price, string extendString)
    {
        try
        {
           
            // Same as callPay, with channelId placed first.
            britetixUnityProxyClass.CallStatic("callPayNew", channelId, productId, price, extendString);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log("SdkPlugin CallPayNew :" + "\nchannelId: " + channelId + "\nproductId:" + productId + "\nprice:" + price + "\nextendString:" + extendString + "\nError! " + e.ToString());
        }
    }

    /// <summary>
    /// Does nothing here; only an overriding subclass gives it effect.
    /// </summary>
    virtual public void CallMap(string extendString)
    {
    }

    virtual public void UpdateMap(string extendString)
    {
    }

    virtual public void CallExit()
    {     
    	try
    	{ 
    		britetixUnityProxyClass.CallStatic("callExit");
    	}
    	catch (Exception e)
    	{
    		UnityEngine.Debug.Log("SdkPlugin CallExit Error! " + e.ToString());
    	}
    }

    

    virtual public void CallJira()
    {     
    	try
    	{ 
    		britetixUnityProxyClass.CallStatic("callJira");
    	}
    	catch (Exception e)
    	{
    		UnityEngine.Debug.Log("SdkPlugin CallJira Error! " + e.ToString());
    	}
    }

    virtual public void CallChangeGameUserId(string gameUserId,string roleName)
    {     
    	try
    	{ 
    		// Sends both ids as strings. Only gameUserId appears in the failure log.
    		britetixUnityProxyClass.CallStatic("callChangeGameUserId",gameUserId,roleName);
    	}
    	catch (Exception e)
    	{
    		UnityEngine.Debug.Log("SdkPlugin CallChangeGameUserId gameUserId : " + gameUserId + " Error! " + e.ToString());
    	}
    }

    
    virtual public void CallChangeGameUserIdForPartitionedGame(
        string gameUserId, 
        string gamePartition,
		string gameServerId,
		string serverName,
	    string gameRoleId,
		string roleName)
    {     
    	try
    	{ 
            // The six strings must keep this order, because Java receives them by position.
            britetixUnityProxyClass.CallStatic("callChangeGameUserIdForPartitionedGame", 
            gameUserId, gamePartition, gameServerId, serverName, gameRoleId, roleName);
    	}
    	catch (Exception e)
    	{
    		UnityEngine.Debug.Log("SdkPlugin CallChangeGameUserIdForPartitionedGame gameUserId : " + gameUserId + " Error! " + e.ToString());
    	}
    }

    virtual public void CallSdkFunction(string functionName, string param)
    {     
        try
        {
            // Forwards any function name with one string parameter, so Java features can be
            // reached without a dedicated wrapper here.
            britetixUnityProxyClass.CallStatic("callSdkFunction",functionName,param);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log("SdkPlugin CallSdkFunction : \nfunctionName = " + functionName + "\nparam = " + param + "\nError! "+e.ToString());
        }
    }

    virtual public void CallQQLogin()
    { }

    virtual public void CallWeixinLogin()
    { }

    virtual public void CallWGQueryWXMyInfo()
    { }

    virtual public void CallGuestLogin()
    { }

    virtual public void CallGuestReset()
    { }

    virtual public bool CallIsWeixinAppInstalled()
    { return false; }

    virtual public bool CallIsQQAppInstalled()
    { return false; }

    /// <summary>
    /// Defaults to true, so token checks pass unless a subclass decides otherwise.
    /// </summary>
    virtual public bool CallCheckToken()
    { return true; }


    virtual public void wgSendToQQWithPhoto(int scene, string imgFilePath)
    { }

    virtual public void wgSendToWeixinWithPhoto(int scene, string mediaTagName,  byte[] imgData, int imgDataLen, string messageExt, string mediaAction)
    { }

    virtual public void wgSendToWeixinWithPhotoPath(int scene, string mediaTagName, string imgPath, string messageExt, string mediaAction)
    {  }

    virtual public void WGSendToQQ(int scene, string title, string desc, string url, string imgUrl, byte[] imgData)
    { }

    virtual public void WGSendToQQGameFriend(int act, string fopenid, string title, string summary, string targetUrl, string imgUrl, string previewText, string gameTag)
    { }

    virtual public void WGSendToWX(string title, string description, string mediaTagname, byte[] thumbImgData, string messageExt)
    { }

    virtual public void WGSendToWXGameFriend(string friendOpenId, string title, string description, string messageExt, string mediaTagname, string thumbmediaId)
    { }

    /// <summary>
    /// Uses nativeUtil rather than the proxy, so it works before CallInit. On failure it logs and
    /// reports false.
    /// </summary>
    virtual public bool hadSDCard()
    {
        try
        {
            return nativeUtil.CallStatic<bool>("hadSDCard");
        }
        catch(Exception e)
        {
            UnityEngine.Debug.Log("SdkPlugin hadSDCard Error " + e);
        }
        return false;
    }

    virtual public string GetExternalStorageDirectory()
    {
        try
        {
            return nativeUtil.CallStatic<string>("GetExternalStorageDirectory");
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log("SdkPlugin GetExternalStorageDirectory Error " + e);
        }
        // Used only when the Java call throws, never when it returns an empty string.
        return "/mnt/sdcard/DCIM/Camera";
    }

    virtual public void wgSendToQQWithPhotoForIOS(int scene, byte[] bytes, int Length)
    { }

    virtual public void wgSendToWeixinWithPhotoForIOS(int scene, string mediaTagName, byte[] bytes, int Length, string messageExt, string mediaAction)
    { }

    virtual public void spInitNotification(string gameObjectName)
    { }

    #region 保存图片
    virtual public void saveLocalPhoto(string path)
    {
        try
        {
            // Only the path is logged on failure; the exception object is discarded.
            nativeUtil.CallStatic("insertToMedia",path);
        }
        catch (Exception)
        {
            UnityEngine.Debug.Log("SdkPlugin insertToMedia Error"+path);
        }
    }
    #endregion


    virtual public void OpenURL(string url)
    {
        UnityEngine.Application.OpenURL(url);
    }

    virtual public void WGOpenURL2(string url, int screendir)
    {
        // Ignores screendir and goes through the virtual OpenURL, so an override of OpenURL also
        // applies here.
        OpenURL(url);
    }
    virtual public string RegisterChannelId()
    {
        return string.Empty;
    }

    virtual public string GetChannelId()
    {
        return string.Empty;
    }

    /// <summary>
    /// The notice getters return the text of an empty JSON object, which parses to an object with
    /// no fields.
    /// </summary>
    virtual public string GetBeforeNoticeData()
    {
        return "{}";
    }

    virtual public string GetGameNoticeData()
    {
        return "{}";
    }

    virtual public string GetSceneNoticeData(string scene)
    {
        return "{}";
    }

    virtual public bool IsOpenInSQGameCenter()
    {
        return false;
    }

    virtual public bool IsOpenInWXGameCenter()
    {
        return false;
    }

    virtual public string GetGameCenterOpenId()
    {
        return string.Empty;
    }

    virtual public bool IsGameCenterJustLogin()
    {
        return false;
    }

    virtual public void WGRefreshWXToken()
    {
    }

    virtual public string WGGetPlatformId()
    {
        return string.Empty;
    }

    virtual public void ShareWithPhoto(string imgPath, Dictionary<string, object> args)
    { }

    virtual public void ShareWithURL(string contentURL)
    { }

    virtual public string GetURLSchemeData()
    {        
        // Unlike hadSDCard, this has no try/catch, so a Java failure reaches the caller.
        string scheme =  nativeUtil.CallStatic<string>("getUrlSchemeData");
        return scheme;
    }

    virtual public void OpenScheme(string url)
    {
        bool success = nativeUtil.CallStatic<bool>("OpenScheme", url);
		// A bool's ToString gives "True" or "False", and ToLower turns these into "true" or
		// "false". Any exception from OpenScheme escapes before this callback runs.
		SdkPlatformManager.instance.OpenSchemeCallback(success.ToString().ToLower());
    }

    /// <summary>
    /// The purchase and currency getters return null here, so callers must check for null before
    /// parsing.
    /// </summary>
    virtual public string GetProductInfo(int channelId)
    {    
        return null;
    }

    virtual public string GetBuySubsInfo(int channelId)
    {        
        return null;
    }

    virtual public string GetCurrency()
    {
        return null;
    }

    /// <summary>
    /// Returns false, so callers skip alternate icons unless a subclass supports them.
    /// </summary>
    virtual public bool SupportsAlternateIcons()
    {
        return false;
    }

    virtual public void SetAlternateIconName(string iconName)
    {
    }

    virtual public string GetAppStoreProductId()
    {
        return null;
    }

    virtual public void ClearAppStoreProductId()
    {
    }

    #endregion
}

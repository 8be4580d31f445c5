/*
 * Bridges game code to Android: some methods call Java directly through Unity's
 * AndroidJavaClass/AndroidJavaObject (installed packages, clipboard, proxy, display cutout,
 * permissions, restart), many forward to SdkPlatformPlugin.Instance or SDKUtilsWrap, and several
 * are empty or return fixed values. Methods that may run off the main thread first attach the
 * thread to the JVM with AndroidJNI.AttachCurrentThread, and the package lookups bracket their
 * Java calls with PushLocalFrame/PopLocalFrame so JNI local references are released. Two pieces of
 * static state are shared: a Java helper class handle and a proxy switch read by GetDefaultProxy.
 * RotateImage works purely in Unity, decoding an image file, remapping its pixels and writing a
 * new file.
 */
using System;
using System.IO;
using UnityEngine;
using System.Security.Cryptography;

public class NativeUtils 
{
	/// <summary>
	/// Created once when the type is initialized and shared by SelectAlbumImage, CheckPermission,
	/// RequestPermissions and RestartApp.
	/// </summary>
	private static AndroidJavaClass mNativeUtil = new AndroidJavaClass("com.beltedor.kirara.NativeUtil");
	/// <summary>
	/// Defaults to true; SetProxyEnabled(false) makes GetDefaultProxy return null whatever the
	/// system proxy settings are.
	/// </summary>
	private static bool _enableProxy = true;
	
	/// <summary>
	/// Only the package name decides the result, found by a linear scan of every installed
	/// application.
	/// </summary>
	public static bool CheckInstalled(string schema, string package)
	{
		return CheckInstalledPackage(package);
	}
	/// <summary>
	/// Returns true as soon as an entry's packageName equals packageName exactly (ordinal,
	/// case-sensitive). Returns false if the thread cannot be attached, if nothing matches, or if
	/// any Java call throws, since the exception is only logged.
	/// </summary>
	private static bool CheckInstalledPackage(string packageName)
	{
		if (!AppMain.Instance.IsMainThread())
		{
			//必须在主线程才能实例Java对象
			int _result = AndroidJNI.AttachCurrentThread();
			
			// A non-zero result means the JNI attach failed, so the method answers false without
			// touching Java.
			if (_result != 0)
			{
				Debug.LogError("AndroidJNI.AttachCurrentThread():" + _result);
				return false;
			}
		}
		
		// The local frame is popped in the finally block, so references created here are released
		// even on the early return from inside the loop.
		AndroidJNI.PushLocalFrame(0);
		try
		{
			using (AndroidJavaClass _playerCls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject _player = _playerCls.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					using (AndroidJavaObject pm = _player.Call<AndroidJavaObject>("getPackageManager"))
					{
						using (AndroidJavaObject infoList = pm.Call<AndroidJavaObject>("getInstalledApplications", 0))
						{
							int size = infoList.Call<int>("size");
							for (int index = 0; index < size; index++)
							{
								// GetPackageName pushes and pops its own nested frame, so the
								// references for each entry are freed before the next index is
								// read.
								var value = GetPackageName(infoList, index);
								// IsNullOrEmpty skips entries whose lookup failed, since
								// GetPackageName reports failure as null or an empty string.
								if (!string.IsNullOrEmpty(value) && packageName.Equals(value))
								{
									return true;
								}
							}
						}
							
					}
				}
			}	
		}
		catch (Exception e)
		{
			Debug.Log(e.Message);
		}
		finally
		{
			AndroidJNI.PopLocalFrame(IntPtr.Zero);
		}
		
		return false;
	}

	/// <summary>
	/// Reads the packageName field of the ApplicationInfo at index in the Java list. Returns null
	/// when the thread cannot be attached and an empty string when the Java call throws, so callers
	/// must treat both as no name.
	/// </summary>
	private static string GetPackageName(AndroidJavaObject infoList, int index)
	{
		string value = string.Empty;
		if (!AppMain.Instance.IsMainThread())
		{
			//必须在主线程才能实例Java对象
			int _result = AndroidJNI.AttachCurrentThread();
			
			if (_result != 0)
			{
				Debug.LogError("AndroidJNI.AttachCurrentThread():" + _result);
				return null;
			}
		}
		
		AndroidJNI.PushLocalFrame(0);
		try
		{
			using (AndroidJavaObject _appInfo = infoList.Call<AndroidJavaObject>("get", index))	// 获取每一个应用里面的Packagename属性
			{
				value = _appInfo.Get<string>("packageName");
			}
		}
		catch (Exception)
		{
			return string.Empty;
		}
		finally
		{
			AndroidJNI.PopLocalFrame(IntPtr.Zero);
		}
		return value;
	}

	public static void WGStartSaveUpdate()
	{
	}
    
	public static void WGStartGameUpdate()
	{
	}
	
	/// <summary>
	/// True only when the telephony service's getDeviceId call succeeds and returns a non-null
	/// string; any exception from that call is logged and reported as false.
	/// </summary>
	public static bool HasImei()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

		AndroidJavaObject telephonyManager = jo.Call<AndroidJavaObject>("getSystemService",
			jo.GetStatic<string>("TELEPHONY_SERVICE"));

		string IMEI = null;
		try
		{
			IMEI = telephonyManager.Call<string>("getDeviceId");
		}
		catch (Exception e)
		{
			Debug.LogError(e);
			return false;
		}
		if (IMEI != null)
			return true;

		return false;
	}

	/// <summary>
	/// Joins version name and version code with a dot, e.g. "1.2" and "35" give "1.2.35".
	/// </summary>
	public static string BundleVersion()
	{
		string ver = SDKUtilsWrap.GetAppVersion();
		string code = SDKUtilsWrap.GetVersionCode();
		return string.Format("{0}.{1}",ver,code);
	}

	public static string BundleIdentifier()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject androidContext = jo.Call<AndroidJavaObject>("getApplicationContext");
		string bundleId = androidContext.Call<string>("getPackageName");
		return bundleId;
	}

	/// <summary>
	/// The clipboard write is posted with runOnUiThread, so it may happen after this method returns
	/// and its failures are not reported to the caller.
	/// </summary>
	public static void CopyToClipboard(string _val)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		var activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
		activity.Call("runOnUiThread", new AndroidJavaRunnable(()=>
            {
                var clipboard = activity.Call<AndroidJavaObject>("getSystemService", "clipboard");
                AndroidJavaClass ClipDataClass = new AndroidJavaClass("android.content.ClipData");
                // Builds a plain-text ClipData labelled "simple text" that holds _val and sets it
                // as the primary clip.
                AndroidJavaObject clip = ClipDataClass.CallStatic<AndroidJavaObject>("newPlainText", "simple text", _val);
                clipboard.Call("setPrimaryClip", clip);
            }));

	}

	/// <summary>
	/// Only logs the values; callback is not invoked here, and neither is the one passed to
	/// ReportScore.
	/// </summary>
	public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
	{
        Debug.Log("ReportProgress:" + achievementID + "    progress:" + progress);
	}
	
	public static void ReportScore(long score, string board, Action<bool> callback)
	{
        Debug.Log("ReportScore: score:" + score +"  board:" + board);
	}

	public static void SocialInit()
	{
        Debug.Log("SocialInit");
	}

	public static void Exit()
	{
		Application.Quit();
	}

	public static void OpenURL(string url)
	{		
		SdkPlatformPlugin.Instance.OpenURL(url);
	}
	
	/// <summary>
	/// WGOpenURL and IosOpenUrl reach the same SdkPlatformPlugin.OpenURL as OpenURL; only
	/// WGOpenURL2 also passes a screen direction.
	/// </summary>
	public static void WGOpenURL(string url)
	{		
		SdkPlatformPlugin.Instance.OpenURL(url);
	}
    
    public static void WGOpenURL2(string url, int screendir)
    {
        SdkPlatformPlugin.Instance.WGOpenURL2(url, screendir);
    }
	
	public static void IosOpenUrl(string url)
	{
		SdkPlatformPlugin.Instance.OpenURL(url);
	}
	
	/// <summary>
	/// This and the channel, notice, game-center and token methods below delegate to
	/// SdkPlatformPlugin.Instance with no added logic.
	/// </summary>
	public static string RegisterChannelId()
	{
		return SdkPlatformPlugin.Instance.RegisterChannelId();
	}
	
	public static string GetChannelId()
	{
		return SdkPlatformPlugin.Instance.GetChannelId();
	}
	
	public static bool IsUse64BitLua()
	{
		return false;
	}
	
	public static string GetBeforeNoticeData()
	{
		return SdkPlatformPlugin.Instance.GetBeforeNoticeData();
	}

	public static string GetGameNoticeData()
	{
		return SdkPlatformPlugin.Instance.GetGameNoticeData();
	}

	public static string GetSceneNoticeData(string scene)
	{
		return SdkPlatformPlugin.Instance.GetSceneNoticeData(scene);
	}

	public static bool IsOpenInSQGameCenter()
	{
		return SdkPlatformPlugin.Instance.IsOpenInSQGameCenter();
	}

	public static bool IsOpenInWXGameCenter()
	{
		return SdkPlatformPlugin.Instance.IsOpenInWXGameCenter();
	}

	public static string GetGameCenterOpenId()
	{
		return SdkPlatformPlugin.Instance.GetGameCenterOpenId();
	}

	public static bool IsGameCenterJustLogin()
	{
		return SdkPlatformPlugin.Instance.IsGameCenterJustLogin();
	}
	
	public static void WGRefreshWXToken()
	{
		SdkPlatformPlugin.Instance.WGRefreshWXToken();
	}
	
	public static string WGGetPlatformId()
	{
		return SdkPlatformPlugin.Instance.WGGetPlatformId();
	}
	
	[DoNotToLua]
	public static byte[] ReadStreamAssetFile(string filePath)
    {
        // Reads the file through native code into a HeMsgData buffer and returns its bytes;
        // returns null when the native read reports failure or anything throws, logging only the
        // stack trace in the latter case.
        try
        {
            using(AlraRio.HeMsgData data = new AlraRio.HeMsgData())
            {
                if(AlraRio.FennoRel.Native_ReadStreamAssetFile(filePath, data.Ptr))
                {
                    byte[] buffer = data.Data;
                    
                    return buffer;
                }
               
                return null;
            }
        }
        catch(Exception e)
        {
            Debug.LogError(e.StackTrace);
            return null;
        }
    }
	
	public static void SetProxyEnabled(bool value)
	{
		_enableProxy = value;
	}
	
	public static string GetDefaultProxy()
	{
		// Returns null when proxying is switched off or the device is not reachable over a local
		// area network, before any Java call is made.
		if(!_enableProxy || Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
			return null;
		
		if (!AppMain.Instance.IsMainThread())
		{
			//必须在主线程才能实例Java对象
			int _result = AndroidJNI.AttachCurrentThread();
			
			if (_result != 0)
			{
				Debug.LogError("AndroidJNI.AttachCurrentThread():" + _result);
				return null;
			}
		}
		
        AndroidJavaClass _proxyCls = new AndroidJavaClass("android.net.Proxy");
        string _host = _proxyCls.CallStatic<string>("getDefaultHost");
        int _port = _proxyCls.CallStatic<int>("getDefaultPort");
        // Host and port are read together; an empty or null host yields null, otherwise e.g. host
        // "proxy" and port 8080 give "proxy:8080".
        if(string.IsNullOrEmpty(_host))
            return null;

        return string.Format("{0}:{1}", _host, _port);
	}
    
    
    /// <summary>
    /// The comment, version and app-store methods here do nothing or return a fixed false.
    /// </summary>
    public static void GameShowCommentAlert( string title, string msg, string gotot, string later, string never, string targetUrl ){
        
    }
    
    public static void GameShowNewComment( string targetUrl ){
        
    }
          
    public static bool GameisSupportNewComment(){
        return false;
    }
    

    public static bool iOSVersionNewer( string version ){
        return false;
    }

    public static void SelectAlbumImage( string tmpDir,int width,int height ){
        // Hands the temporary directory and target size to the Java helper; the call returns no
        // result itself.
        mNativeUtil.CallStatic("selectAlbumImage", tmpDir,width,height);
    }

    private static void _onSelectedAlbumImage(bool success, string path, string msg)
    {
        // Packs a selection outcome into one JSON string with keys success, path and msg for
        // SdkPlatformManager.instance.onSelectedAlbum.
        JSONObject json = new JSONObject();
        json.AddField("success", success);
        json.AddField("path", path);
        json.AddField("msg", msg);
        SdkPlatformManager.instance.onSelectedAlbum(json.ToString());
    }

    /// <summary>
    /// Decodes fileName, copies its pixels into a new array rotated by r, then encodes PNG when
    /// targetName ends with "png" in any case, otherwise JPG at quality 100. Returns false, writing
    /// nothing, if the source is missing, targetName is empty, or r is not one of the three
    /// rotations.
    /// </summary>
    public static bool RotateImage(NativeUtilsWrap.Rotate r, string fileName, string targetName)
    {
        if (!File.Exists(fileName) || string.IsNullOrEmpty(targetName)) return false;
        byte[] filedata = File.ReadAllBytes(fileName);
        // 2x2 is only an initial size; LoadImage resizes the texture to the decoded image.
        Texture2D tex = new Texture2D(2, 2);
        tex.LoadImage(filedata);
        Color32[] pixels = tex.GetPixels32();
        Texture2D atex;
        Color32[] apixels;
        // Width and height are kept before the source texture is destroyed; pixels already holds
        // its own copy of the data.
        int w = tex.width, h = tex.height;
        UnityEngine.Object.Destroy(tex);
        switch (r)
        {
            case NativeUtilsWrap.Rotate.R_90:
                // Unity pixel arrays are row-major, index = y * width + x. The output is h wide
                // and w tall, and source (x, y) goes to row w-1-x, column y; with w=3, h=2, source
                // index 0 lands at (3-1-0)*2+0 = 4.
                atex = new Texture2D(h, w);
                apixels = new Color32[pixels.Length];
                for (int x = 0; x < w; ++x)
                {
                    for (int y = 0; y < h; ++y)
                    {
                        int originIdx = y * w + x;
                        int targetIdx = (w - 1 - x) * h + y;
                        apixels[targetIdx] = pixels[originIdx];
                    }
                }
                atex.SetPixels32(apixels);
                atex.Apply();
                break;
            case NativeUtilsWrap.Rotate.R_180:
                // The 180 case keeps w by h and mirrors both axes; with w=3, h=2, source (0,0)
                // maps to (2-0-1)*3+(3-0-1) = 5, the last index.
                atex = new Texture2D(w, h);
                apixels = new Color32[pixels.Length];
                for (int x = 0; x < w; ++x)
                {
                    for (int y = 0; y < h; ++y)
                    {
                        int originIdx = y * w + x;
                        int targetIdx = (h - y - 1) * w + (w - x - 1);
                        apixels[targetIdx] = pixels[originIdx];
                    }
                }
                atex.SetPixels32(apixels);
                atex.Apply();
                break;
            case NativeUtilsWrap.Rotate.R_270:
                // The output is h wide and w tall, and source (x, y) goes to row x, column h-1-y;
                // with w=3, h=2, source (0,0) maps to 0*2+(2-0-1) = 1.
                atex = new Texture2D(h, w);
                apixels = new Color32[pixels.Length];

                for (int x = 0; x < w; ++x)
                {
                    for (int y = 0; y < h; ++y)
                    {
                        int originIdx = y * w + x;
                        int targetIdx = x * h + (h - y - 1);
                        apixels[targetIdx] = pixels[originIdx];
                    }
                }
                atex.SetPixels32(apixels);
                atex.Apply();
                break;
            default:
                return false;
        }
        byte[] result;
        if(targetName.ToLower().EndsWith("png"))
        {
            result = atex.EncodeToPNG();
        } else
        {
            result = atex.EncodeToJPG(100);
        }
        
        // The rotated texture is destroyed once encoding has produced the bytes, before the file
        // is written.
        UnityEngine.Object.Destroy(atex);
        File.WriteAllBytes(targetName, result);

        return true;
    }

    /**检测是否用指定的权限列表中的权限**/
    public static int CheckPermission(string permission) {
        // The result is whatever int the Java helper returns; a thrown call also yields 0, so a
        // failure reads the same as a 0 answer.
        int hasPermission = 0;
        try {
            hasPermission = mNativeUtil.CallStatic<int>("checkPermission", permission);
        } catch (Exception e) {
            Debug.LogError (e);
        }
        return hasPermission;
    }

    /**申请获得指定的权限列表中的权限**/
    public static void RequestPermissions(string permission) {
        
        // Exceptions are only logged, and no grant result is reported by this method.
        try {
            mNativeUtil.CallStatic("requestPermissions", permission);
        } catch (Exception e) {
            Debug.LogError (e);
        }
    }

    public static void InitAppStoreUtil()
    {
    }

    public static bool IsInitAppStoreUtil()
    {
        return false;
    }
    
    public static void SetAppStoreProductVisible(string productId, bool visible)
    {
            
    }

    /// <summary>
    /// Gives 0 below API level 28, when the window has no display cutout, or on any exception.
    /// Otherwise it takes the largest of the four safe insets and doubles it, e.g. bottom 0, top
    /// 80, left 0, right 0 give 160.
    /// </summary>
    public static int GetSafeCutout() {
        int res = 0;
        try {
            int sdkVersion = AppMain.Instance.GetSDKVersion();
            if (sdkVersion >= 28) {
                AndroidJavaClass playerCls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                var currActivity = playerCls.GetStatic<AndroidJavaObject> ("currentActivity");
                var window = currActivity.Call<AndroidJavaObject>("getWindow");
                var decorView = window.Call<AndroidJavaObject>("getDecorView");
                var rootWindowInsets = decorView.Call<AndroidJavaObject>("getRootWindowInsets");
                var displayCutout = rootWindowInsets.Call<AndroidJavaObject>("getDisplayCutout");

                if (displayCutout == null) {
                    res = 0;
                } else {

                    var SafeInsetBottom = displayCutout.Call<int>("getSafeInsetBottom");
                    var SafeInsetTop = displayCutout.Call<int>("getSafeInsetTop");
                    var SafeInsetLeft = displayCutout.Call<int>("getSafeInsetLeft");
                    var SafeInsetRight = displayCutout.Call<int>("getSafeInsetRight");

                    res = Mathf.Max(SafeInsetBottom, SafeInsetTop, SafeInsetLeft, SafeInsetRight);
                }
            } 
           
        } catch (Exception e) {
            Debug.LogError(e);
            res = 0;
        }
        return res * 2;
    }

    public static void RestartApp() {
		try {
			// If the Java restart call throws, the error is logged and the app quits instead.
			mNativeUtil.CallStatic("restartApp");
		}catch(Exception e) {
			Debug.LogError(e);
			Application.Quit();
		}
    }
}

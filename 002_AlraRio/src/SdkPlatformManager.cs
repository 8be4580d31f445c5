/*
 * Sits between game code and the native SdkPlatformPlugin as a scene singleton. Outgoing Call
 * methods forward to the plugin, or to the bridge when SDK login is off. Incoming lower-case
 * callbacks parse JSON where needed and forward to the SdkPlatformGameBridgeBase bridge. CallInit
 * must run first, because the bridge is null until then and every callback and non-SDK path
 * dereferences it. The isSdkLogin and isSdkLogining flags decide whether CallLogin starts a login
 * or switches accounts. Coroutines also render a camera into a texture, write it as a PNG and then
 * save or share the file.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using SLua;


public class SdkPlatformManager : MonoBehaviour
{
	#region 单例相关

	/// <summary>
	/// Assigned in Awake, so instance is null before any Awake, and a later component's Awake
	/// replaces it.
	/// </summary>
	private static SdkPlatformManager _instance;


	/// <summary>
	/// Set only by CallInit; every bridge call before that throws NullReferenceException.
	/// </summary>
	private SdkPlatformGameBridgeBase bridge;

	#endregion

	public static SdkPlatformManager instance
	{
		get
		{
			return _instance;
		}
	}

	#region Unity 继承函数

	private void Awake()
	{
		_instance = this;
	}

	#endregion

	private string _platform;

	public string platform
	{
		get
		{
			// A null or empty answer is not cached, so the plugin is asked again on each read
			// until it returns a value.
			if (string.IsNullOrEmpty(_platform))
			{
				_platform = SdkPlatformPlugin.Instance.GetPlatform();
			}
			return _platform;
		}
	}

	/// <summary>
	/// Holds the last directory picked by getFilePath, which SaveToLocal returns to its caller.
	/// </summary>
	private string _localFilePath;
	/// <summary>
	/// Not cached; each read queries the plugin again.
	/// </summary>
	public bool isUseSdkLogin
	{
		get
		{
			return SdkPlatformPlugin.Instance.GetIsUseSdkLogin();
		}
	}

	#region 游戏调用SDK平台（非见得----callsdk)
	public void CallInit(SdkPlatformGameBridgeBase gameBridge)
	{
		bridge = gameBridge;
		// The bridge is stored before the plugin is initialised, and the plugin receives this
		// GameObject's name.
		SdkPlatformPlugin.Instance.CallInit(name);
	}

	/// <summary>
	/// Set by onLoginSuccess and onRefreshToken, and cleared only by onLogoutSuccess.
	/// </summary>
	private bool isSdkLogin = false;
	/// <summary>
	/// True from SdkLogin until a login success, failure, abort, refresh or logout success.
	/// </summary>
	private bool isSdkLogining = false;

	public void CallLogin()
	{
		Debug.Log("SdkPlugin CallLogin");
		if (isUseSdkLogin)
		{
			// The first call starts an SDK login; once logged in, further calls switch accounts
			// instead.
			if (!isSdkLogin)
			{
				//no login yet
				SdkLogin();
			}
			else
			{
				//already login,call switch account
				CallSwitchAccount();
			}
		}
		else
		{
			bridge.HeLogin();
		}
	}

	public void CallSwitchAccount()
	{
		if (isUseSdkLogin)
		{
			SdkPlatformPlugin.Instance.CallSwitchAccount();
		}
		else
        {
            bridge.HeSwitchAccount();
        }
	}

	public void CallPay(string productId, int price, string extendString)
	{
		Debug.Log("SdkPlugin CallPay : \n" + "productId:" + productId + "\nprice:" + price + "\nextendString:" + extendString);
		SdkPlatformPlugin.Instance.CallPay(productId, price, extendString);
	}

    public void CallPayNew(string channelId,string productId,int price,string extendString)
    {
        Debug.Log("SdkPlugin CallPayNew : \n" + "channelId:"+channelId+"\nproductId:" + productId + "\nprice:" + price + "\nextendString:" + extendString);
        SdkPlatformPlugin.Instance.CallPayNew(channelId,productId,price,extendString);
    }
    public void CallMap(string extendString)
    {
        Debug.Log("SdkPlugin CallMap : \n" + extendString);
        SdkPlatformPlugin.Instance.CallMap(extendString);
    }


    public void UpdateMap(string extendString)
    {
        Debug.Log("SdkPlugin UpdateMap : \n" + extendString);
        SdkPlatformPlugin.Instance.UpdateMap(extendString);
    }

	public void CallExit()
	{
		Debug.Log("SdkPlugin CallExit");
        if (isUseSdkLogin)
        {
            SdkPlatformPlugin.Instance.CallExit();
        }
        else
        {
            // Without SDK login the game's own exit screen is requested through the bridge.
            bridge.OnNoSDKExit();
        }
	}

	public void CallJira()
	{
		Debug.Log("SdkPlugin CallJira");
        SdkPlatformPlugin.Instance.CallJira();
	}

	public void CallChangeGameUserId(string gameUserId,string roleName)
	{
		Debug.Log("SdkPlugin CallChangeGameUserId");
		SdkPlatformPlugin.Instance.CallChangeGameUserId( gameUserId,  roleName);
	}

	public void CallChangeGameUserIdForPartitionedGame(string gameUserId, string gamePartition, string gameServerId, string serverName, string gameRoleId, string roleName)
	{
		Debug.Log("SdkPlugin CallChangeGameUserIdForPartitionedGame");
		SdkPlatformPlugin.Instance.CallChangeGameUserIdForPartitionedGame(gameUserId,  gamePartition,  gameServerId, serverName,  gameRoleId,  roleName);
	}

	public void CallSdkFunction(string functionName,string param = null)
	{
		Debug.Log("SdkPlugin CallSdkFunction : \nfunctionName = " + functionName + "\nparam = " + param);
		// A null or empty param reaches the plugin as string.Empty.
		SdkPlatformPlugin.Instance.CallSdkFunction(functionName, string.IsNullOrEmpty(param)?string.Empty:param);
	}

	public void CallQQLogin()
	{
		Debug.Log("SdkPlugin CallQQLogin");
		SdkPlatformPlugin.Instance.CallQQLogin();
	}

	public void CallWeixinLogin()
	{
		Debug.Log("SdkPlugin CallWeixinLogin");
		SdkPlatformPlugin.Instance.CallWeixinLogin();
	}

	public void CallWGQueryWXMyInfo()
	{
		Debug.Log("SdkPlugin CallWGQueryWXMyInfo");
		SdkPlatformPlugin.Instance.CallWGQueryWXMyInfo();
	}

	public void CallGuestLogin()
	{
		Debug.Log("SdkPlugin CallGuestLogin");
        SdkPlatformPlugin.Instance.CallGuestLogin();
	}

	public void CallGuestReset()
	{
		Debug.Log("SdkPlugin CallGuestReset");
        SdkPlatformPlugin.Instance.CallGuestReset();
	}

	public bool CallIsWeixinAppInstalled()
	{
		Debug.Log("SdkPlugin CallIsWeixinAppInstalled");
        // When SDK login is off these return false without asking the plugin.
        return isUseSdkLogin?SdkPlatformPlugin.Instance.CallIsWeixinAppInstalled():false;
	}

	public bool CallIsQQAppInstalled()
	{
		Debug.Log("SdkPlugin CallIsQQAppInstalled");
        return isUseSdkLogin ? SdkPlatformPlugin.Instance.CallIsQQAppInstalled() : false;
	}

    public bool CallCheckToken()
    {
        Debug.Log("SdkPlugin CallCheckToken");
        return isUseSdkLogin ? SdkPlatformPlugin.Instance.CallCheckToken() : false;
    }
	#endregion

    /// <summary>
    /// Uses the args-dictionary overload. It reads "imgPath" from args and, when sharing, writes
    /// "pf" into the caller's dictionary.
    /// </summary>
    public void ShareWithPhoto(string camerName, string pf, Rect rect, LuaFunction callback, Dictionary<string, object> args)
	{
        StartCoroutine(CaptureByCamera(camerName, rect, pf, callback, args));
	}
    
    /// <summary>
    /// Captures mRect from the named camera and writes it as a PNG. After a one-second wait, "Save"
    /// hands the file to saveLocalPhoto, "Screenshot" keeps only the file, and any other pf shares
    /// it with args. The path then goes to callback if one is given.
    /// </summary>
    public IEnumerator CaptureByCamera(string mCameraName, Rect mRect, string pf, LuaFunction callback, Dictionary<string, object> args)
     {

         Util.LogInfo("===========CaptureByCamera ", mCameraName);
         Debug.Log("cameraName = " + mCameraName);
         GameObject go = GameObject.Find(mCameraName);

         if (go == null)
         {
             Debug.Log("Camare is NULL");
             yield break;
         }
         Camera mCamera = go.GetComponent<Camera>();
         // Without "imgPath" the file goes straight into persistentDataPath/TempCap, which
         // getFilePath empties first.
         string mFilePath = DictionaryUtil.GetValue<string, string>(args, "imgPath", string.Empty);
         //保存截屏到目录 
         string localDir = getFilePath(mFilePath, pf);
         // The file name has one-second resolution, so two captures into the same directory within
         // a second write the same file.
         string localImgFilePath = localDir + "/" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".png";
          
         Debug.Log("sdkutilsWrap  CaptureByCamera\n imgFilePath = " + localImgFilePath + "\npf = " + pf);

         int _RootWidth = 0;
         int _RootHeight = 0;
         // The render size follows the UI root's active height and the screen aspect. For example,
         // an activeHeight of 720 on a 1920x1080 screen gives (int)(720 * 1.777...) = 1280 by 720.
         _RootHeight = AppMain.Instance.UIRoot.activeHeight;
         Vector2 screen = NGUITools.screenSize;
         float aspect = screen.x / screen.y;
         _RootWidth = (int)(_RootHeight * aspect);

         // Waiting for the end of the frame makes the capture happen after this frame has
         // rendered.
         yield return new WaitForEndOfFrame();
         RenderTexture mRender = new RenderTexture(_RootWidth, _RootHeight, 0);
         Debug.Log("=-=-=--=-=_RootHeight, _RootHeight" + _RootWidth + "   " + _RootHeight);

         mCamera.targetTexture = mRender;
         //手动刷新targetTexture
         mCamera.Render();
         //激活这个rendertexture并且将屏幕图像读取到纹理图片中。
         RenderTexture.active = mRender;
         // The texture takes its size from mRect, not from the render texture, and ReadPixels
         // copies that area of RenderTexture.active into it at 0,0.
         Texture2D mTexture = new Texture2D((int)mRect.width, (int)mRect.height, TextureFormat.RGB24, false);
         //这个Rect是一个矩形的区域可以自定义高度宽度大小.
         mTexture.ReadPixels(new Rect(mRect.x, mRect.y, mRect.width, mRect.height), 0, 0);
         //应用更改到纹理上.
         mTexture.Apply();
         //然后需要把Camera对RenderTexture绘制的图形回归到屏幕上。
         mCamera.targetTexture = null;
         // 最后需要把RenderTexture的active激活状态关闭。
         RenderTexture.active = null;
         // 需要把RenderTexture释放掉
         UnityEngine.Object.Destroy(mRender);

         byte[] bytes = mTexture.EncodeToPNG();

         //写入本地图片
         FileStream fs = new FileStream(localImgFilePath, FileMode.Create, FileAccess.Write);
         fs.Write(bytes, 0, bytes.Length);
         fs.Flush();
         fs.Close();

         yield return new WaitForSeconds(1);

         if (pf == "Save")
         {
             SdkPlatformPlugin.Instance.saveLocalPhoto(localImgFilePath);
         }
         else if (pf == "Screenshot")
         {

         }
         else
         {
             //添加分享平台标志位
             args["pf"] = pf;
             SdkPlatformPlugin.Instance.ShareWithPhoto(localImgFilePath, args);
         }

         if (callback != null)
         {
             print("----------" + localImgFilePath);
             callback.call(localImgFilePath);
         }
     }

	/// <summary>
	/// imgFilePath is passed as the subfolder under TempCap that getFilePath clears, and pf is
	/// "QQ"; the WX variant below works the same way with pf "WX".
	/// </summary>
	public void WGSendToQQWithPhoto(int scene, string imgFilePath, string camera, float x, float y, float width, float height, LuaFunction callback)
	{
		Util.LogInfo("SdkPlugin WGSendToQQWithPhoto scene = ", scene  + " \n imgFilePath = " + imgFilePath);
		Debug.Log("SdkPlugin WGSendToQQWithPhoto scene = " + scene + " \n imgFilePath = " + imgFilePath);

		StartCoroutine(CaptureByCamera(camera, new Rect(x, y, width, height), imgFilePath, "QQ", scene, string.Empty, string.Empty, string.Empty, callback));
	}
	
	public void WGSendToWeixinWithPhotoPath(int scene, string mediaTagName, string imgPath, string messageExt, string mediaAction, string camera, float x, float y, float width, float height, LuaFunction callback)
	{
		Util.LogInfo("SdkPlugin WGSendToWeixinWithPhotoPath", "\nscene = " + scene + "\nimgPath = " + imgPath);
		Debug.Log("SdkPlugin WGSendToWeixinWithPhotoPath\nscene = " + scene + "\nimgPath = " + imgPath);

		StartCoroutine(CaptureByCamera(camera, new Rect(x, y, width, height), imgPath, "WX", scene, mediaTagName, messageExt, mediaAction, callback));
	}

	private string getFilePath(string imgPath, string pf)
	{
		// imgPath is appended with no separator, so "" gives ".../TempCap" and "/share" gives
		// ".../TempCap/share".
		string localDir = Application.persistentDataPath + "/TempCap" + imgPath;

		// Save modes write to /NormetorCapture under external storage, creating it when missing
		// and keeping earlier files.
		if (pf == "Save" || pf == "SaveToAndroid" || pf == "SaveToIOS")
		{
			localDir = SdkPlatformPlugin.Instance.GetExternalStorageDirectory() + "/NormetorCapture";

			if (!System.IO.Directory.Exists(localDir))
			{
				System.IO.Directory.CreateDirectory(localDir);
			}
			print("-----" + localDir + "  " + _localFilePath);
			_localFilePath = localDir;
			return localDir;
		}

		Debug.Log("-----localDir = " + localDir);
		Util.LogInfo("-----localDir = ", localDir);
		// For every other pf the directory is deleted recursively and recreated, so earlier
		// captures in it are lost on each call.
		if (System.IO.Directory.Exists(localDir))
		{
			System.IO.Directory.Delete(localDir,true);
            Util.CreateDirectory(localDir);
		}
		else
		{
            Util.CreateDirectory(localDir);
		}

		_localFilePath = localDir;

		return localDir;
	}
	
	/// <summary>
	/// Returns string.Empty and reports onShareFailure("Save") when there is no SD card. Otherwise
	/// it returns _localFilePath right after StartCoroutine. The coroutine has already run
	/// getFilePath by then, because it runs synchronously up to its first yield, unless the camera
	/// was not found.
	/// </summary>
	public string SaveToLocal(string cameraName, string pf, float x, float y, float width, float height, LuaFunction callback)
	{
		Util.LogInfo("=============", "SaveToLocal");
		Debug.Log("SdkPlugin SaveToLocal");

		//无SD卡情况处理
		bool isCanSave = false;

        isCanSave = SdkPlatformPlugin.Instance.hadSDCard();

		if (!isCanSave)
		{
			bridge.onShareFailure("Save");
			return string.Empty;
		}

		// Scene -1 and empty media strings are passed because the save path does not use them.
		StartCoroutine(CaptureByCamera(cameraName, new Rect(x, y, width, height), string.Empty, pf, -1, string.Empty, string.Empty, string.Empty, callback));

		return _localFilePath;
	}

	/// <summary>
	/// Captures the camera like the other overload, but routes by pf to QQ, WX or saving. On the
	/// "apple" platform it first sends the raw PNG bytes for QQ or WX after a one-second wait.
	/// Execution then continues in every case to the file write and the path-based send below.
	/// </summary>
	public IEnumerator CaptureByCamera(string mCameraName, Rect mRect, string mFilePath, string pf, int scene,[UnityEngine.Internal.DefaultValue("")] string mediaTagName, [UnityEngine.Internal.DefaultValue("")] string messageExt, [UnityEngine.Internal.DefaultValue("")] string mediaAction, LuaFunction callback)
	{
		Util.LogInfo("===========CaptureByCamera ", mCameraName);
		Debug.Log("cameraName = " + mCameraName);
		GameObject go = GameObject.Find(mCameraName);
        
        if(go == null)
        {
        	Debug.Log("Camare is NULL");
        	yield break;
        }
        Camera mCamera = go.GetComponent<Camera>();
         //保存截屏到目录 
        string localDir = getFilePath(mFilePath,pf);
         string localImgFilePath = localDir + "/" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".png";
         
         Debug.Log("sdkutilsWrap WGSend scene = " + scene + " \n imgFilePath = " + localImgFilePath + "\npf = " + pf);

         int _RootWidth = 0;
         int _RootHeight = 0;
         _RootHeight = AppMain.Instance.UIRoot.activeHeight;
         Vector2 screen = NGUITools.screenSize;
         float aspect = screen.x / screen.y;
         _RootWidth = (int)(_RootHeight * aspect);

         yield return new WaitForEndOfFrame();
         RenderTexture mRender = new RenderTexture(_RootWidth, _RootHeight, 0);
         Debug.Log("=-=-=--=-=_RootHeight, _RootHeight" + _RootWidth + "   " + _RootHeight);
       
         mCamera.targetTexture = mRender;
         //手动刷新targetTexture
         mCamera.Render();
         //激活这个rendertexture并且将屏幕图像读取到纹理图片中。
         RenderTexture.active = mRender;
         Texture2D mTexture = new Texture2D((int)mRect.width, (int)mRect.height, TextureFormat.RGB24, false);
         //这个Rect是一个矩形的区域可以自定义高度宽度大小.
         mTexture.ReadPixels(new Rect(mRect.x, mRect.y, mRect.width, mRect.height), 0, 0);
         //应用更改到纹理上.
         mTexture.Apply();
         //然后需要把Camera对RenderTexture绘制的图形回归到屏幕上。
         mCamera.targetTexture = null;
         // 最后需要把RenderTexture的active激活状态关闭。
         RenderTexture.active = null;
         // 需要把RenderTexture释放掉
         UnityEngine.Object.Destroy(mRender);

         byte[] bytes = mTexture.EncodeToPNG();

        if(platform == "apple")
        {
	         Util.LogInfo("111bytes lengtn = " , bytes.Length.ToString());
	    	yield return new WaitForSeconds(1f);
        
	        if (pf == "QQ")
	        {
	        	Util.LogInfo("111qqbytes lengtn = " , bytes.Length.ToString());
			SdkPlatformPlugin.Instance.wgSendToQQWithPhotoForIOS(scene, bytes, bytes.Length);
	            yield return null;
	        } 
	        else if (pf == "WX")
	        {
	        	Util.LogInfo("111wxbytes lengtn = " , bytes.Length.ToString());
	            SdkPlatformPlugin.Instance.wgSendToWeixinWithPhotoForIOS(scene, mediaTagName, bytes, bytes.Length, messageExt, mediaAction);
                       yield return null;
	        }
        }
         Util.LogInfo("133333bytes lengtn = " , bytes.Length.ToString());

         //写入本地图片
         FileStream fs = new FileStream(localImgFilePath, FileMode.Create, FileAccess.Write);
         fs.Write(bytes, 0, bytes.Length);
         fs.Flush();
         fs.Close();

         yield return new WaitForSeconds(1);

         if (pf == "QQ")
         {
 SdkPlatformPlugin.Instance.wgSendToQQWithPhoto(scene, localImgFilePath);
         }
         else if (pf == "WX")
         {
             SdkPlatformPlugin.Instance.wgSendToWeixinWithPhotoPath(scene, mediaTagName, localImgFilePath, messageExt, mediaAction);
         }
         else if (pf == "Save" || pf == "SaveToIOS" || pf == "SaveToAndroid")
         {
             SdkPlatformPlugin.Instance.saveLocalPhoto(localImgFilePath);
         }

         if (callback != null)
         {
             print("----------" + localImgFilePath);
             callback.call(localImgFilePath);
         }
	}
	
	public void ShareWithURL(string contentURL)
	{
		Debug.Log("SdkPlatformmanager ShareWithURL");
		SdkPlatformPlugin.Instance.ShareWithURL(contentURL);
	}

	#region Unity内调用切换账号

	/// <summary>
	/// keys is a comma-separated list of integers, for example "1,2", which yields a JSON object
	/// {"1": value, "2": value} built from bridge.GetData. A non-numeric key makes int.Parse throw
	/// FormatException.
	/// </summary>
	public string GetData(string keys)
	{
		string[] keyList = keys.Split(',');
		JSONObject jsonData = new JSONObject();
		foreach (var key in keyList)
		{

			int index = int.Parse(key);
			string value = bridge.GetData(index);
			jsonData.AddField(key, value);
		}

		return jsonData.ToString();
	}

	/// <summary>
	/// Both branches call the plugin's login, so a repeated call while a login is in progress still
	/// reaches the SDK; only the first call sets isSdkLogining.
	/// </summary>
	private void SdkLogin()
	{
		if (!isSdkLogining)
		{
			isSdkLogining = true;
			Debug.Log("SdkPlugin SdkPlatformPlugin.CallLogin()");
			SdkPlatformPlugin.Instance.CallLogin();
		}
		else
		{
			SdkPlatformPlugin.Instance.CallLogin();
		}
	}

	public void onLoginSuccess(string info)
	{
		isSdkLogining = false;
		isSdkLogin = true;

		// info must contain userID, platformToken and userName, which are read without a check.
		// extendString is optional and defaults to empty.
		JSONObject parent = new JSONObject(info);
		string userID = parent["userID"].str;
		string platformToken = parent["platformToken"].str;
		string userName = parent["userName"].str;
		string extendString = parent.HasField("extendString") ? parent["extendString"].str : string.Empty;

		bridge.OnLoginSuccess(userID, userName, platformToken, extendString);
	}

	public void OnRelationNotify(string info)
	{
		Debug.Log("SdkPlugin OnRelationNotify");
		bridge.OnRelationNotify(info);
	}

	public void onLoginFailure()
	{
		Debug.Log("SdkPlugin OnLoginFailure");
		// Failure and abort clear only the in-progress flag, so an earlier successful login still
		// leads CallLogin to a switch account.
		isSdkLogining = false;
		bridge.OnLoginFailure();
	}

	public void onLoginAbort()
	{
		Debug.Log("SdkPlugin OnLoginAbort");
		isSdkLogining = false;
		bridge.OnLoginAbort();
	}

	public void onLogoutSuccess()
	{
		Debug.Log("SdkPlugin OnLogoutSuccess");
		isSdkLogining = false;
		// Clearing both flags makes the next CallLogin start a fresh SDK login.
		isSdkLogin = false;
		bridge.OnLogoutSuccess();
	}

	public void onLogoutFailure()
	{
		Debug.Log("SdkPlugin OnLogoutFailure");
		bridge.OnLogoutFailure();
	}

	public void onRefreshToken(string info)
	{
		isSdkLogining = false;
		isSdkLogin = true;
		// Reads newUserID, newToken and newUserName without a check, and treats a refreshed token
		// as a completed login.
		JSONObject parent = new JSONObject(info);
		string newUserID = parent["newUserID"].str;
		string newToken = parent["newToken"].str;
		string newUserName = parent["newUserName"].str;
		string extendString = parent.HasField("extendString")?parent["extendString"].str:string.Empty;

		bridge.OnRefreshToken(newUserID, newUserName, newToken, extendString);
	}

	public void onPaySuccess(string orderId)
	{
		Debug.Log("SdkPlugin OnPaySuccess orderId : " + orderId);

		bridge.OnPaySuccess(orderId);
	}

	public void onPayFailure(string info)
	{
		Debug.Log("SdkPlugin OnPayFailure info : " + info);
		JSONObject parent = new JSONObject(info);
		// errorCode is required. orderId and message fall back to empty strings when the JSON
		// field is absent.
		string errorCode = parent["errorCode"].str;
		string orderId = parent["orderId"] == null ? string.Empty : parent["orderId"].str;
		string message = parent["message"] == null ? string.Empty : parent["message"].str;
		bridge.OnPayFailure(errorCode, orderId, message);
	}

	public void onPayAbort(string orderId)
	{
		Debug.Log("SdkPlugin OnPayCancel orderId : " + orderId);
		bridge.OnPayAbort(orderId);
	}

	public void onPayPending(string orderId)
	{
		Debug.Log("SdkPlugin OnPayPending orderId : " + orderId);
		bridge.OnPayPending(orderId);
	}

	public void onPayBritetixNotInit(string orderId)
	{
		Debug.Log("SdkPlugin OnPayBritetixNotInit orderId : " + orderId);
		bridge.OnPayBritetixNotInit(orderId);
	}

	public void onPayWithForbiddenCurrency(string orderId)
	{
		Debug.Log("SdkPlugin OnPayWithForbiddenCurrency orderId : " + orderId);
		bridge.OnPayWithForbiddenCurrency(orderId);
	}

	/// <summary>
	/// From here on each callback passes its argument unchanged to the bridge method of the same
	/// event, with no parsing or state change.
	/// </summary>
	public void onSDKExit()
	{
		Debug.Log("SdkPlugin OnSDKExit");
		bridge.OnSDKExit();
	}

    public void onNoSDKExit()
    {
        Debug.Log("SdkPlugin OnNoSDKExit");
        bridge.OnNoSDKExit();
    }

	public void choosePlatform()
	{
		bridge.ChoosePlatform();
	}

    public void onShareSuccess(string msg)
    {
        bridge.onShareSuccess(msg);
    }

    public void onShareNetworkErr(string msg)
    {
        bridge.onShareNetworkErr(msg);
    }

    public void onShareFailure(string msg)
    {
        bridge.onShareFailure(msg);
    }

    public void onShareUserCancel(string msg)
    {
        bridge.onShareUserCancel(msg);
    }

    public void onShareNotInstall(string msg)
    {
        bridge.onShareNotInstall(msg);
    }

    public void onTextMessage(string info)
    {
        bridge.onTextMessage(info);
    }

    public void onRegisterResult(string info)
    {
        bridge.onRegisterResult(info);
    }

    public void onUnregisterResult(string info)
    {
        bridge.onUnregisterResult(info);
    }

    public void onSetTagResult(string info)
    {
        bridge.onSetTagResult(info);
    }

    public void onDeleteTagResult(string info)
    {
        bridge.onDeleteTagResult(info);
    }

    public void onNotifactionShowedResult(string info)
    {
        bridge.onNotifactionShowedResult(info);
    }

    public void onNotifactionClickedResult(string info)
    {
        bridge.onNotifactionClickedResult(info);
    }

    public void OnCheckNeedUpdateInfo(string info)
    {
        bridge.OnCheckNeedUpdateInfo(info);
    }

    public void OnDownloadAppProgressChanged(string info)
    {
        bridge.OnDownloadAppProgressChanged(info);
    }

    public void OnDownloadAppStateChanged(string info)
    {
        bridge.OnDownloadAppStateChanged(info);
    }

    public void OnDownloadYYBProgressChanged(string info)
    {
        bridge.OnDownloadYYBProgressChanged(info);
    }

    public void OnDownloadYYBStateChanged(string info)
    {
        bridge.OnDownloadYYBStateChanged(info);
    }

    public void OnGameComment(string info)
    {
        bridge.OnGameComment(info);
    }

	public void OnWakeupNotify(string info)
	{
		bridge.OnWakeupNotify(info);
	}

	public void OnErrorBroadcast(string msg)
	{
		bridge.OnErrorBroadcast(msg);
	}

	public void OnStartBroadcast(string msg)
	{
		bridge.OnStartBroadcast(msg);
	}

    public void OnOpenURL(string value)
    {
        bridge.OnOpenURL(value);
    }

    public void OpenSchemeCallback(string success)
    {
        bridge.OpenSchemeCallback(success);
    }

    public void onDnsNotify(string msg)
    {
        bridge.onDnsNotify(msg);
    }

    public void onSelectedAlbum(string content)
    {
        bridge.onSelectedAlbum(content);
    }

    public void onMapNotify(string info)
    {
        Debug.Log("SdkPlugin onMapNotify info : " + info);
        bridge.onMapNotify(info);
    }

    public void onRequestPermissionsResult(string content)
    {
        bridge.onRequestPermissionsResult(content);
    }

    public void onWebviewNotify(string json)
    {
        bridge.onWebviewNotify(json);
    }

    public void onRealNameAuthNotify(string json)
    {
        bridge.onRealNameAuthNotify(json);
    }
	#endregion
}

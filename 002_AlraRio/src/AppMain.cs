using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using SLua;
using nx;
using nx.Poi;

[CustomLuaClass]
public class AppMain
{
  	private LuaFunction _EscapeKeyCallback = null;
    private bool _EscapeKeyDownProcessed = false;

    private LuaFunction _AppPauseCallback = null;
    private LuaFunction _AppQuitCallback = null;
    private int _SDKVersion = 0;

    [DoNotToLua]
    private AppMain()
    {
    }

    public void Shutdown()
	{
        SdkPlatformManager.instance.CallExit();
    }
		
	public float BattleRealTime {
		get {
			return Time.realtimeSinceStartup;
		}
	}

    public void SetEscapeKeyCallback(LuaFunction func)
    {
        _EscapeKeyCallback = func;
        _EscapeKeyDownProcessed = false;
    }
		

    public void SetPauseCallback(LuaFunction func)
    {
        _AppPauseCallback = func;
    }

    public void SetQuitCallback(LuaFunction func)
    {
        _AppQuitCallback = func;
    }

    public void SetSdkLuaBridge(LuaTable luaTable)
    {
        if (_AppHolder is GameInit) {
            (_AppHolder as GameInit).sdkPlatformBridge.SetLuaClass(luaTable);
        }
    }

    public void SetPlatformBridge(LuaTable luaTable)
    {
    }

    public int GetSDKVersion()
    {
        if (_SDKVersion == 0) {
            AndroidJavaClass cls = new AndroidJavaClass("android.os.Build$VERSION");
            _SDKVersion = cls.GetStatic<int>("SDK_INT");
        }

        return _SDKVersion;
    }

    [DoNotToLua]
    public LuaFunction GetPauseCallback()
    {
        return _AppPauseCallback;
    }

    [DoNotToLua]
    public LuaFunction GetQuitCallback()
    {
        return _AppQuitCallback;
    }

    private static AppMain _Intance = null;
    public static AppMain Instance
    {
        get { return _Intance; }
    }

    private Dictionary<string, string> _cachedAppConfig = new Dictionary<string, string>();

    public string GetAppConfigValue(string key)
    {
        if (_cachedAppConfig.ContainsKey(key))
        {
            return _cachedAppConfig[key];
        }
        return null;
    }

    private static Dictionary<string, string> _portalConfig = null;
    public static string GetPortalConfigValue(string key)
    {
        if (_portalConfig == null)
        {
            _portalConfig = new Dictionary<string, string>();
            string fileName = "portal.bytes";

            try
            {
                byte[] portalData = NativeUtils.ReadStreamAssetFile(fileName);
                if (portalData != null)
                {
                    ParsePortalConfig(portalData);
                }

                string persistDockPortal = AssetManager.persistDir + fileName;
                if (File.Exists(persistDockPortal))
                {
                    portalData = File.ReadAllBytes(persistDockPortal);
                    ParsePortalConfig(portalData);
                }

            }
            catch (Exception e)
            {
                Debug.LogError("This is for test portal " + e);
            }

        }

        string ret = null;
        _portalConfig.TryGetValue(key, out ret);
        if (ret != null)
        {
            ret = ret.Trim();
        }
        return ret;
    }

    private static void ParsePortalConfig(byte[] portalData)
    {
        string content = Encoding.UTF8.GetString(portalData);
        Util.LogInfo("Portal:", content);

        StringReader sr = new StringReader(content);
        string line = null;
        while ((line = sr.ReadLine()) != null)
        {
            string l = line.Trim();
            if (string.IsNullOrEmpty(l) || l.StartsWith(";"))
            {
                continue;
            }

            int idx = l.IndexOf("=");
            if (idx == -1)
            {
                Debug.LogError("portal index error:" + l);
                continue;
            }

            string k = l.Substring(0, idx).Trim();
            string v = l.Substring(idx + 1).Trim();
            _portalConfig[k] = v;
        }
    }

    private SLua.LuaSvr _LuaSvr = null;
    private SLua.LuaTable _LuaAppObject = null;
    private LuaFunction _MainUpdateFunc = null;

    [DoNotToLua]
    public static LuaSvr LuaServer {
        get { return _Intance._LuaSvr; }
    }

    private MonoBehaviour _AppHolder;

    [DoNotToLua]
    public MonoBehaviour AppHolder {
        get { return _AppHolder; }
    }

    private int _LoadAppInfoTipHandle = -1;
    private bool _IsFirstLoadConfig = true;
    private bool _IsFirstWindowOpen = true;

    private bool _EnableDebug = false;
    public bool enableDebug {
        get { return _EnableDebug; }
    }

    private int _MainThread = 0;

    private CameraController cameraController = new CameraController();

    [DoNotToLua]
    public CameraController CameraController {
        get { return cameraController; }
    }

    private UIRoot _UIRoot;
    [DoNotToLua]
    public UIRoot UIRoot {
        get { return _UIRoot; }
    }

    private Camera _UICamera;

    private GameObject _InstancePoolRoot;
    [DoNotToLua]
    public GameObject InstancePoolRoot {
        get { return _InstancePoolRoot; }
    }

    private LuaScriptManager _LuaScriptManager = null;
    private float battleRealTime = 0;
    
    [DoNotToLua]
    public static void InitializeApp(GameInit gameInit)
    {
        _Intance = new AppMain();
        _Intance.Start(gameInit);
        _Intance._MainThread = Thread.CurrentThread.ManagedThreadId;
    }

    [DoNotToLua]
    public void OnApplicationQuit()
    {
        AssetCache.Shutdown();
    }

    [DoNotToLua]
    public void Destroy() {
    }

    private void Start(GameInit gameInit)
    {
        _Intance._AppHolder = gameInit;

        ArrayPool.Init();

        _InstancePoolRoot = new GameObject("__InstancePoolRoot_");
        _InstancePoolRoot.SetActive(false);

        UILabel.NeedConvertToTW = true;

        GameObject uiroot = GameObject.Find("UI Root");

        if (uiroot != null)
        {
            _UIRoot = uiroot.GetComponent<UIRoot>();

            _UICamera = uiroot.transform.FindChild("Camera").GetComponent<Camera>();

            _UICamera.cullingMask = (1 << 25) | (1 << 26);
            _UICamera.clearFlags = CameraClearFlags.SolidColor;
            _UICamera.backgroundColor = new Color(0.0f, 0.0f, 0.0f);
        }

        AssetManager.Initialize();

        AudioManager.Initialize();

        Live2DService.Init();

        Superpowered.Initialize();
        NetClient.Initialize();

        AssetReference asset = AssetManager.LoadAssetBundleFromReplace("MRazor_HKS_Xbold", AssetResourceType.FontTTF);
        asset.ManualGrab();

        FontWrap.ReplaceSystemFont(asset, string.Empty);

        NetClient.Instance.PortalURL = GetPortalConfigValue("portal_url");

        LoadConfig();
    }

    public void ReloadGame()
    {
        UserTracker.UserBehaviorTrack("reload", "reload_step_0", null);
        LoadConfig();
    }

	private static Action pb;

    private void LoadConfig()
    {
		if (_IsFirstLoadConfig) {
			UserTracker.UserPerformance(30);
			_IsFirstLoadConfig = false;
		}
        _cachedAppConfig["use_httpdns"] = "true";

		StartCoroutine(LoadConfigFromServer());

    }


		private IEnumerator LoadConfigFromServer()
		{
			string clientType = "Unkown";

			#if UNITY_EDITOR || UNITY_STANDALONE_WIN
			clientType = "windows";
			#elif UNITY_ANDROID
			clientType = "android";
			#elif UNITY_IOS
			clientType = "ios";
			#endif

			string urlParams = "client_type=" + clientType;
			urlParams += "&platform=" + SDKUtilsWrap.GetPlatform();
			urlParams += "&version=" + SDKUtilsWrap.GetVersionCode();
			urlParams += "&r=" + Util.CurrentUnixTimeMS();

			if (IsReviewServer()) {
				urlParams += "&review=true";
			}

			urlParams += "&encrypt=true";

			Dictionary<string, string> _hash = new Dictionary<string, string> ();
			_hash.Add ("Accept", "application/octet-stream");
			_hash.Add ("Accept-Encoding", "deflate");
			_hash.Add ("Content-Type", "application/octet-stream");
			_hash.Add ("Content-Encoding", "deflate");
			string url = string.Format ("{0}appInfo?{1}", NetClient.Instance.PortalURL, urlParams);
            WWW www = HttpDNSUtils.CreateWWW(url, null, _hash, false);

			Util.LogInfo ("Unity", "=======appInfo url 2:" + www.url);
			float starTime = Time.realtimeSinceStartup;
			bool isOvertime = false;
			while (!www.isDone) {
				yield return null;
				if (Time.realtimeSinceStartup - starTime > 60) {
					isOvertime = true;
					break;
				}

			}
			
			if (isOvertime) {
			    HttpDNSUtils.SwitchDns(NetClient.Instance.PortalURL);
				BasicTipWindow.ShowDialog (BasicTipWindowType.Ok, BootStringTable.Get ("NetOvertime"), BootStringTable.Get ("ErrorTitle"), BootStringTable.Get ("BtnRetry"), null, delegate {
					LoadConfig();
				}, delegate {
					
				    });

	            NetClient.DisposeWWW(www);

                Hashtable map = new Hashtable();
                map.Add("p_url", WWW.EscapeURL(url));

                BritetixTracker.UserTrack_101("app_info", "over_time", map);
				yield break;
			}
            
			// this is the case goes wrong.
			if (!string.IsNullOrEmpty(www.error)) {
                string wwwError = www.error;

                int statusCode = NetClient.GetResponseStatusCode(www);
                Debug.LogErrorFormat("appinfo error url:{0} code:{1} msg:{2}", url, statusCode, wwwError);

                Hashtable map = new Hashtable();
                map.Add("error_msg", WWW.EscapeURL(www.error));

                BritetixTracker.UserTrack_101("app_info", "error", map);
                NetClient.DisposeWWW(www);
                
                bool isNoticeShow = CheckNotice();
                if(!isNoticeShow){
                    UserTracker.UserBehaviorTrack("app_info", "notice", null);
                    yield break;
                }

			    HttpDNSUtils.SwitchDns(NetClient.Instance.PortalURL);

                string netErrorMsg = "AppInfoGetError";
                if(NetClient.IsNetUnreachable(wwwError, 1000f) || Application.internetReachability == NetworkReachability.NotReachable){
                    netErrorMsg = "NetNotAvailable";
                }

				BasicTipWindow.ShowDialog (BasicTipWindowType.Ok, BootStringTable.Get(netErrorMsg), BootStringTable.Get ("ErrorTitle"), BootStringTable.Get ("BtnRetry"), null, delegate {
					LoadConfig();
				}, delegate {

				    });
				yield break;
			}

			Dictionary<string, string> config = new Dictionary<string, string>();
            string configString = null;

			if (www.responseHeaders.ContainsKey("ENCRYPT") && www.responseHeaders["ENCRYPT"] == "true")
			{
				byte[] data = NetCrypt.ProcessSimpleData(2, www.bytes);
                configString = Encoding.UTF8.GetString(data);
			}
			else
			{
                configString = www.text;
			}

			Debug.Log("=================== appInfo:" + configString);

			Dictionary<string, object> json = MiniJSON.Json.Deserialize(configString) as Dictionary<string, object>;
			foreach (KeyValuePair<string, object> pair in json)
			{
				config.Add(pair.Key, pair.Value != null ? pair.Value.ToString() : string.Empty);
			}

			OnConfigLoaded(config);
            NetClient.DisposeWWW(www);
		}

    private void OnConfigLoaded(Dictionary<string, string> config)
    {
        _cachedAppConfig = config;

        AssetManager.resServerUrl = config["static"].Replace("|", ":");
        NetClient.Instance.LogicURL = config["server"].Replace("|", ":");

        bool isReview = GetAppConfigBool("review");
        if (!IsReviewServer() && isReview)
        {
            NetClient.Instance.PortalURL = config["server"].Replace("|", ":") + "/";
            _IsReviewServer = true;
            LoadConfig();
            return;
        }

        Util.LogInfo("Unity", "isReview:" + IsReviewServer());

        UserTracker.UserPerformance(36);

        bool hasErrorTracker = config.ContainsKey("error_tracker") && config["error_tracker"].ToLower() == "true";
        CatchException catchException = ComponentUtil.GetComponent<CatchException>(_AppHolder.gameObject);
        catchException.SetSendErrorStatus(hasErrorTracker);

        _HasDevMeta = config.ContainsKey("hasDevMeta") && config["hasDevMeta"].ToLower() == "true";

        if (!IsReviewServer() && !CheckAppVersion())
        {
            return;
        }

        StartPreLoad();
    }

    [DoNotToLua]
    public void StartPreLoad()
    {
        // Before an app config has loaded (an update notice shown when appInfo failed), entering
        // leaves the game to the retry dialog.
        if (!_cachedAppConfig.ContainsKey("server"))
        {
            return;
        }
        UserTracker.UserPerformance(40);

        _EnableDebug = NetClient.Instance.LogicURL.StartsWith("http://10.");
        if (_LuaScriptManager != null)
        {
            return ;
        }

        PreloadManager preloader = (_AppHolder as GameInit).PreloaderWindow.GetComponent<PreloadManager>();
        preloader.Preload(delegate() {
            StartLoadLuaBundle();
        });
    }

    private bool _HasDevMeta = false;
    public bool HasDevMeta()
    {
        return _HasDevMeta;
    }

    private bool _IsReviewServer = false;
    public bool IsReviewServer()
    {
        return _IsReviewServer;
    }

    public void SetReviewStatus(bool flag)
    {
    }

    [DoNotToLua]
    public bool CanUseHttpDns()
    {
        bool isUseDns = false;
        if (!IsReviewServer() && GetAppConfigBool("use_httpdns"))
        {
            isUseDns = true;
        }
        return isUseDns;
    }

    /**
     * 根据key获取appinfo的boolean，字符串只有true或false
     */
    public bool GetAppConfigBool(string key)
    {
        string value = GetAppConfigValue(key);
        bool value1 = !string.IsNullOrEmpty(value) && "true" == value.ToLower();
        return value1;
    }

    bool isInUpateing = false;
    private bool CheckAppVersion()
    {
        isInUpateing = false;
        string appVersion = GetAppConfigValue("version");
        string nowAppVersion = GetAppConfigValue("version_max"); // 提示更新版本
        string url = GetAppConfigValue("apk_url");
        if (SDKUtilsWrap.GetPlatform() == "twhe") {
            url = GetAppConfigValue("apk_he_url");
        }

        string iosUrl = GetAppConfigValue("ipa_url");
        string channelUrl = GetAppConfigValue("channelUrl");
        
        string noticeTitle = BootStringTable.Get("UpdateApkTitle");
        Debug.Log (appVersion+"："+ BritetixMetaPlugin.getAppVersion()+"："+nowAppVersion);
        if (IsLowerVersion(appVersion))
        {
            string noticeContent = BootStringTable.Get("UpdateContent_Force");

            UpdateApp(true,noticeTitle ,noticeContent , iosUrl, url, channelUrl);
            return false;
        }
        
        if (IsLowerVersion(nowAppVersion))
        {
            string noticeContent = BootStringTable.Get("UpdateContent");
            UpdateApp(false,noticeTitle ,noticeContent , iosUrl, url, channelUrl);

            return false;
        }
        
        return true;
    }

    public bool IsLowerVersion(string server) {
        if (server == null) {
            return false;
        }
        string[] server_array = server.Split(new char[]{'.'});

        int server_array_length = server_array.Length;
        string client;
        if (server_array_length == 3) {
            client = BritetixMetaPlugin.getAppVersion();
        } else if (server_array_length == 4) {
            client = NativeUtilsWrap.BundleVersion();
        } else {
            return true;
        }

        try{
            string[] client_array = client.Split(new char[]{'.'});
            for (int i = 0; i < server_array.Length; i++) {
                int a = int.Parse(server_array[i]);
                int b = int.Parse(client_array[i]);
                if (a > b) {
                    return true;
                } else if (a < b) {
                    return false;
                }
            }
            return false;
        }catch(Exception e){
            Debug.LogError(e);
            return server != client;
        }
    }

    private void StartLoadLuaBundle()
    {
        Constants.NeedCheckCarrierData = true;

        UserTracker.UserPerformance(50);
	    AssetReference refAsset = AssetManager.LoadAssetBundle("archive/lua", AssetResourceType.LuaArchive);   
	    Instance.StartCoroutine(AssetReference.CoroutineLoadAssetBundle(refAsset, BasicTipWindowType.Retry_QuitApp, new AssetLoadContext(0, null), delegate(AssetReference _assetRef, AssetLoadContext context) {
			InitLua(_assetRef);
        }, null));
    }

	private bool CheckNotice()
	{
        isInUpateing = false;
        bool isNoticeShow = true;
        string hasTcNoticeClose = GetAppConfigValue("tcNoticeClose");
        if(hasTcNoticeClose != null){
            if(!hasTcNoticeClose.Equals("false")){
                isNoticeShow = false;
            }
        }
        if(!isNoticeShow){
            return true;
        }

		long currentTimetamp = Util.CurrentUnixTimeMS()/1000;
		JSONObject beforeData = new JSONObject(NativeUtilsWrap.GetBeforeNoticeData(), -2, false, false);
		Dictionary<string, JSONObject> dic = new Dictionary<string, JSONObject>();
		foreach (string key in beforeData.keys)
		{
			//用replace去掉json键里带反斜杠的元素
			dic.Add(key, new JSONObject(beforeData[key].str.Replace("\\", string.Empty), -2, false, false));
		}
		if(dic.Count > 0){
			foreach(JSONObject obj in dic.Values){
				if(currentTimetamp > int.Parse(obj["mNoticeStartTime"].str) && currentTimetamp < int.Parse(obj["mNoticeEndTime"].str)){
					string cont = string.IsNullOrEmpty(obj["mNoticeContent"].str) ? "{}" : obj["mNoticeContent"].str;
                    string title = obj["mNoticeTitle"] == null ? string.Empty : obj["mNoticeTitle"].str;
					Debug.Log("cont:" + cont);
					cont = Util.DecodeStr(cont);
					Debug.Log("cont:" + cont);
					object data = MiniJSON.Json.Deserialize(cont);

					Dictionary<string, object> jsonCoupon = data as Dictionary<string, object>;
					if (jsonCoupon == null)
					{
                        Debug.Log("json error");
						continue;
					}

					string contentType = MiniJSONUtil.GetString(jsonCoupon, "contentType", null);
					string noticeContent = MiniJSONUtil.GetString(jsonCoupon, "noticeContent", null);
					string iosUrl = MiniJSONUtil.GetString(jsonCoupon, "iosUrl", null);
					string _channelUrl = MiniJSONUtil.GetString(jsonCoupon, "channelUrl", null);
					string _defaultUrl = MiniJSONUtil.GetString(jsonCoupon, "defaultUrl", null);
					string _targetVersion = MiniJSONUtil.GetString(jsonCoupon, "targetVersion", null);

					Debug.Log("cont:" + cont);
					Debug.Log("contentType:" + contentType);
					Debug.Log("noticeContent:" + noticeContent);
					Debug.Log("iosUrl:" + iosUrl);
					Debug.Log("channelUrl:" + _channelUrl);
					Debug.Log("defaultUrl:" + _defaultUrl);
					Debug.Log("targetVersion:" + _targetVersion);

					if(contentType != null && contentType.Length > 0){
						if(contentType.Equals("serverdown")){
                            BasicTipWindow.ShowDialog (BasicTipWindowType.Ok, noticeContent, title, null, null, delegate {
                                 NativeUtilsWrap.Exit();
                             }, null);
							return false;
						}else if(contentType.Equals("update") && IsLowerVersion(_targetVersion)){
                            UpdateApp(false, title, noticeContent , iosUrl, _defaultUrl, _channelUrl);
						}
						if(contentType.Equals("forceupdate")){
                            Debug.Log("=========forceupdate======");
							if(IsLowerVersion(_targetVersion)){
                                UpdateApp(true, title, noticeContent , iosUrl, _defaultUrl, _channelUrl);
                                return false;
							}
						}
					}
				}
			}
		}
		return true;
	}
    [DoNotToLua]
    public void CheckUpdate () {
        Debug.Log("CheckUpdate");
        if (isInUpateing) {
            CheckAppVersion();
        }
    }
    [DoNotToLua]
    private void UpdateApp(bool forceupdate, string noticeTitle, string noticeContent,string iosUrl,string defaultUrl,string channelUrl) {
        Debug.Log("=========UpdateApp======");
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            UpdateIOS(forceupdate, noticeTitle, noticeContent, iosUrl);
        }
        else if (UpdateConfig.CheckChannel())
        {
            UpdateChannelApk(forceupdate,noticeTitle,noticeContent,channelUrl);
        }
        else
        {
            UpdateDefaultApk(forceupdate,noticeTitle,noticeContent,defaultUrl);
        }
    }
    /**
    * 1.IOS平台的更新
    */

    private void UpdateIOS(bool forceupdate, string noticeTitle, string noticeContent,string iosUrl) {
        Debug.Log("=========UpdateIOS======");
        Action hide = forceupdate ? null : (Action)StartPreLoad;
        BasicTipWindowType type = forceupdate ? BasicTipWindowType.OnlyOk : BasicTipWindowType.Ok_Cancel;
        string okLabel = BootStringTable.Get("UpdateOkLabel");
        string cancelLabel = BootStringTable.Get("UpdateEnterLabel");

        BasicTipWindow.ShowDialog(type, noticeContent, noticeTitle, okLabel, cancelLabel, delegate
            {
                Debug.Log("=========ShowDialog======");
                isInUpateing = true;
                    NativeUtilsWrap.IosOpenUrl(iosUrl);
            }, hide);
    }



    private void UpdateChannelApk(bool forceupdate, string noticeTitle, string noticeContent, string channelUrl)
    {
        Debug.Log("=========UpdateChannelApk======");
        Action hide = forceupdate ? null : (Action)StartPreLoad;
        BasicTipWindowType type = forceupdate ? BasicTipWindowType.OnlyOk : BasicTipWindowType.Ok_Cancel;
        string okLabel = BootStringTable.Get("UpdateOkLabel");
        string cancelLabel = BootStringTable.Get("UpdateEnterLabel");
        
        BasicTipWindow.ShowDialog(type, noticeContent, noticeTitle, okLabel, cancelLabel, delegate
        {
            Debug.Log("=========ShowDialog======");
            isInUpateing = true;
            if (string.IsNullOrEmpty(channelUrl)) {
                UpdateApk.StartApkUpdate();
            }
            else
            {
                NativeUtilsWrap.OpenURL(channelUrl);
            }
           
        }, hide);
    }

    private void UpdateDefaultApk(bool forceupdate, string noticeTitle, string noticeContent, string defaultUrl)
    {
        Debug.Log("=========UpdateDefaultApk======");
        Action hide = forceupdate ? null : (Action)StartPreLoad;
        UpdateWindowType type = forceupdate ? UpdateWindowType.forceYYB : UpdateWindowType.allUpdateYYB;
        string okLabel = BootStringTable.Get("UpdateOkLabel");
        string yybLabel = BootStringTable.Get("UpdateYYBLabel");
        string cancelLabel = BootStringTable.Get("UpdateEnterLabel");
        
        UpdateWindow.ShowDialog(type, noticeContent, noticeTitle, okLabel, yybLabel, cancelLabel, delegate
        {
            Debug.Log("=========ShowDialog1======");
            isInUpateing = true;
            if (string.IsNullOrEmpty(defaultUrl))
            {
                SaveUpdateApk.Instance().StartUpdate(true);
            }
            else
            {
                NativeUtilsWrap.OpenURL(defaultUrl);
            }
           
        }, delegate {
            Debug.Log("=========ShowDialog2======");
            isInUpateing = true;
            if (string.IsNullOrEmpty(defaultUrl))
            {
                SaveUpdateApk.Instance().StartUpdate(false);
            }
            else
            {
                NativeUtilsWrap.OpenURL(defaultUrl);
            }
            
        }, hide);
    }

    
   
    public void ForceUpdate () {
        if (UpdateConfig.CheckChannel())
        {
            UpdateApk.StartApkUpdate();
        }
        else
        {
            SaveUpdateApk.Instance().StartUpdate(true);
        }
    }

    [DoNotToLua]
    public void InitLua(AssetReference luaRef)
    {
        _LuaScriptManager = new LuaScriptManager();
        _LuaScriptManager.Init();

        UserTracker.UserPerformance(60);

        _LuaSvr = _LuaScriptManager.LuaServer;

        var ret = luaRef.luaArchive.RunMainEntry(_LuaSvr.luaState, 0);

        _LuaAppObject = ret as SLua.LuaTable;
        if (_LuaAppObject == null)
        {
            Debug.LogError("Can not found Main.lua or code has error!");
            return;
        }

        _MainUpdateFunc = _LuaAppObject["Update"] as SLua.LuaFunction; ;

        Util.LuaMethodCallV(_LuaAppObject, "Start");

        AssetManager.UnGrabAsset(ref luaRef);
    }

    [DoNotToLua]
    public void FirstWindowOpen()
    {
        if (_IsFirstWindowOpen == false)
        {
            return;
        }

        _IsFirstWindowOpen = false;

        Texture tex = null;
		GameObject preloaderWindow = (_AppHolder as GameInit).PreloaderWindow;
        if (preloaderWindow != null)
        {
            Transform bgTransform = preloaderWindow.transform.FindChild("Bg");
            if (bgTransform != null)
            {
                UITexture logoTexture = bgTransform.GetComponent<UITexture>();
                if (logoTexture != null)
                {
                    tex = logoTexture.mainTexture;
                    logoTexture.mainTexture = null;
                }
            }

            UnityEngine.Object.Destroy(preloaderWindow);
            if (tex != null)
            {
                NGUITools.DestroyImmediate(tex);
            }
        }
    }

    [DoNotToLua]
    public void Update()
    {
        AssetManager.Update();

        if (_MainUpdateFunc != null)
        {
            _MainUpdateFunc.call(_LuaAppObject);
        }
        if(_EscapeKeyCallback != null && !UICamera.isRaycastDepressed){
            if (Input.GetKeyDown(KeyCode.Escape)) {
                if (_EscapeKeyDownProcessed == false) {
                    _EscapeKeyDownProcessed = true;
                    _EscapeKeyCallback.call();
				}
            } else {
                _EscapeKeyDownProcessed = false;
            }
        }
        ClearLeakedAssetLoadItems();
    }

    [DoNotToLua]
    public Coroutine StartCoroutine(IEnumerator coroutine)
    {
        return _AppHolder.StartCoroutine(coroutine);
    }

    [DoNotToLua]
    public void StopCoroutine(Coroutine coroutine)
    {
        _AppHolder.StopCoroutine(coroutine);
    }

    private static Camera _PreviewCamera;
    [DoNotToLua]
    public static Camera previewCamera
    {
        get
        {
            if (_PreviewCamera == null)
            {
                _PreviewCamera = new GameObject("__Tmp Shared Preview Camera__").AddComponent<Camera>();

                Color c;
                c.a = c.r = c.g = c.b = 0;

                _PreviewCamera.gameObject.SetActive(false);
                _PreviewCamera.clearFlags = CameraClearFlags.SolidColor;
                _PreviewCamera.backgroundColor = c;
                _PreviewCamera.cullingMask = (1 << 29);
                _PreviewCamera.orthographicSize = 1;
                _PreviewCamera.nearClipPlane = -1;
                _PreviewCamera.farClipPlane = 5000;
                _PreviewCamera.orthographic = true;
                _PreviewCamera.renderingPath = RenderingPath.UsePlayerSettings;
                _PreviewCamera.transparencySortMode = TransparencySortMode.Orthographic;
            }
            return _PreviewCamera;
        }
    }

    private List<List<AssetLoadItem>> _LeakAssetLoadItemList = new List<List<AssetLoadItem>>();

    public void AddLeakedAssetLoadItem(List<AssetLoadItem> items)
    {
        lock (_LeakAssetLoadItemList)
        {
            _LeakAssetLoadItemList.Add(items);

            string log = string.Empty;
            foreach (AssetLoadItem item in items)
            {
                log += item.ResRef.assetPath + "  ";
            }

            UnityEngine.Debug.LogWarning("an AssetLoadQueue not cleared correctly." + log);
        }
    }

    private void ClearLeakedAssetLoadItems()
    {
        lock (_LeakAssetLoadItemList)
        {
            if (_LeakAssetLoadItemList.Count > 0)
            {
                foreach (List<AssetLoadItem> items in _LeakAssetLoadItemList)
                {
                    foreach (AssetLoadItem item in items)
                    {
                        item.ResRef.UnGrab();
                    }
                }
                _LeakAssetLoadItemList.Clear();
            }
        }
    }
		
	public void Sleep(int ms)
	{
		GC.Collect ();
		Thread.Sleep (ms);
	}
		

	public string GamePlatform(){
		return "facebook";
	}

    [DoNotToLua]
    public bool IsMainThread()
    {
        return Thread.CurrentThread.ManagedThreadId == _MainThread;
    }

    private GameObject _touchEffector = null;

    [DoNotToLua]
    public void SetTouchEffector( GameObject go )
    {
        _touchEffector = go;
    }

    public void SetTouchEffectorEnable( bool value )
    {
        if (_touchEffector)
        {
            _touchEffector.SetActive(value);
        }
    }
}

/*
 * Sends one encoded request at a time from Lua to the game server and feeds the reply back to a
 * Lua callback. SendJsonMessage and SendAccountMessage serialise the Lua arguments to JSON, encode
 * them through NetCrypt, post them with a WWW and start the UpdateRequest coroutine. That
 * coroutine waits for completion or a 20-second timeout, then passes the item to ProcessResponse.
 * Good bodies are decoded natively onto the Lua stack, while header errors, timeouts and transport
 * errors become small JSON objects. A failed item is kept so RetrySendMsg can resend the same
 * bytes under the same sequence id.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Net.Security;

using UnityEngine;
using LuaInterface;
using SLua;

public class NetClient
{
    #region dll inter precces
    [System.Runtime.InteropServices.DllImport(SLUADLL, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    static extern int LuaArchive_Json4lua_DeserializeMsg(System.IntPtr luaState, string msg);
    [System.Runtime.InteropServices.DllImport(SLUADLL, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    unsafe static extern int HeProtocol_ProcessResponse(System.IntPtr luaState, int type, byte* msg, int msgLen);

    private const string SLUADLL = "slua";
    #endregion

    public string PortalURL{
        set{ _PortalURL = value; }
        get{ return _PortalURL;}
    }
    /// <summary>
    /// Each read appends the stored user id. On first use it builds one from the unpadded month and
    /// day plus a number from 1000000 to 1099999 and saves it in PlayerPrefs: 3 March with a draw
    /// of 42 gives "331000042". AccountURL reads and creates the same key, so both URLs carry one
    /// id.
    /// </summary>
    public string LogicURL{
        get{
            string userId = PlayerPrefs.GetString("UserId");
            if(string.IsNullOrEmpty(userId))
            {
                System.DateTime dt = System.DateTime.Now;
                userId = dt.Month.ToString() + dt.Day.ToString() + (1000000 + (int)UnityEngine.Random.Range(0, 100000)).ToString();
                PlayerPrefs.SetString("UserId", userId);
            }
            string ret = _LogicURL + userId;
            return ret;
        }
        // Setting the base derives both endpoints, so AccountURL follows it unless assigned
        // afterwards.
        set{_LogicURL = value + "/protocol?uid=";
            _AccountURL = value + "/account?uid=";}
    }

    private static string _ChecksumString = "CHECKSUM_KEY_PLACEHOLDER";
    private static byte[] _ChecksumBytes;
    private static int _FixedMessageLength = 18;

    private byte[] ChecksumBytes
    {
        get {
            if (_ChecksumBytes == null)
            {
                var utf8 = new UTF8Encoding();
                _ChecksumBytes = utf8.GetBytes(_ChecksumString);
            }
            return _ChecksumBytes;
        }
    }
    public string AccountURL{
        get{
            string userId = PlayerPrefs.GetString("UserId");
            if(string.IsNullOrEmpty(userId))
            {
                System.DateTime dt = System.DateTime.Now;
                userId = dt.Month.ToString() + dt.Day.ToString() + (1000000 + (int)UnityEngine.Random.Range(0, 100000)).ToString();
                PlayerPrefs.SetString("UserId", userId);
            }
            string ret = _AccountURL + userId;
            return ret;
        }
        set{ _AccountURL = value + "/account?uid="; }
    }

    /// <summary>
    /// State of one request. A retry reuses the same object, keeping seqID, messageData and
    /// isAccount while www and startTime are replaced.
    /// </summary>
    private class MsgItem
    {
        public WWW www;
        public int seqID;
        public float startTime;
        public byte[] messageData;
        public int reSentTimes;
        public string url;
        public bool isAccount;
    }
    
    private System.Security.Cryptography.MD5CryptoServiceProvider _MD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

    private string _LogicURL = "http://10.32.226.160:8011/protocol?uid=";
    private string _AccountURL;
    private string _PortalURL = "http://10.32.226.160:8011/";
    /// <summary>
    /// Pre-incremented before use, so the first id handed out is 2 and each accepted send takes the
    /// next; a retry takes none.
    /// </summary>
    private int _MessageSequenceID = 1;

    private LuaFunction _CallBackFunc;

    private int _NetTipDialogHandle = -1;

    /// <summary>
    /// Non-null while a request is in flight; both send methods refuse to start another until
    /// UpdateRequest clears it.
    /// </summary>
    private MsgItem _CurrentMsgItem = null;
    /// <summary>
    /// The item whose request timed out or failed, kept so RetrySendMsg can resend it; any new send
    /// clears it.
    /// </summary>
    private MsgItem _LastMsgItem = null;
    private bool _IsRetrySendMsg = false;

    private static string _MuXuRou;

    private static NetClient _Instance = null;
    public static NetClient Instance
    {
        get { return _Instance; }
    }
    
    /// <summary>
    /// SendJsonMessage, SendAccountMessage, RetrySendMsg and SetReceiveJsonMessageCallback go
    /// through the instance, so this must run first. Later calls do nothing, so the certificate
    /// callback and connection limit are installed once.
    /// </summary>
    public static void Initialize()
    {
        if( _Instance == null ) {
            _Instance = new NetClient();

            ServicePointManager.ServerCertificateValidationCallback += delegate(object obj, System.Security.Cryptography.X509Certificates.X509Certificate cer, 
                                                 System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors error)
            {
                return error == SslPolicyErrors.None;
            };

            ServicePointManager.DefaultConnectionLimit = 10;  
        }
    }
    
    public static void Shutdown()
    {
    }

    /// <summary>
    /// A literal address is returned in its parsed form, and a name resolves to its first DNS
    /// address. Any failure, including an empty address list, is printed and yields an empty
    /// string.
    /// </summary>
    private static string Hostname2ip(string hostname)
    {
        try
        {
            IPAddress ipAddress;
            if (IPAddress.TryParse(hostname, out ipAddress))
            {
                return ipAddress.ToString();
            }

            return System.Net.Dns.GetHostEntry(hostname).AddressList[0].ToString();
        }
        catch (System.Exception ex)
        {
            System.Console.WriteLine(ex);
        }

        return string.Empty;
    }

    ////////////////////////////
    public static int SendJsonMessage(System.IntPtr l)
    {
        // Returns one value to Lua: the new sequence id, or -1 when a request is already in
        // flight.
        var json = Json4Lua.Serialize(l);
        var msgId = _Instance.SendMessage(json);
        LuaDLL.lua_pushinteger(l, msgId);
        return 1;
    }
    public static int SendAccountMessage(System.IntPtr l)
    {
        var json = Json4Lua.Serialize(l);
        var msgId = _Instance.SendAccountMessage(json);
        LuaDLL.lua_pushinteger(l, msgId);
        return 1;
    }
    public static bool RetrySendMsg()
    {
        return _Instance._RetrySendMsg();
    }

    /// <summary>
    /// Argument 1 becomes the muxurou header on later requests built with compression; null or
    /// empty leaves the header out.
    /// </summary>
    public static int SetMuXuRou(System.IntPtr l)
    {
        string content;
        LuaObject.checkType(l, 1, out content);
        _MuXuRou = content;
        return 0;
    }

    /////////////////////////////
    private int SendMessage(string msg)
    {
        // The message is not queued; Lua must send it again after the current reply arrives.
        if (_CurrentMsgItem != null)
        {
            Debug.LogError("Already A Msg In Process id:" + _CurrentMsgItem.seqID);
            return -1;
        }
        
        _LastMsgItem = null;
        _IsRetrySendMsg = false;

        // Encoder type 2 pairs with decoder type 102 in ProcessResponseCPP; account messages use 1
        // and 101.
        var processedData = NetCrypt.ProcessData(2, msg);

        _CurrentMsgItem = new NetClient.MsgItem();
        _CurrentMsgItem.www = HttpDNSUtils.CreateWWW(LogicURL, processedData, getHeader(), false);
        _CurrentMsgItem.messageData = processedData;

        _CurrentMsgItem.seqID = ++_MessageSequenceID;
        _CurrentMsgItem.startTime = Time.realtimeSinceStartup;
        _CurrentMsgItem.url = LogicURL;
        
        // The id returns at once, and UpdateRequest handles the reply over later frames.
        AppMain.Instance.StartCoroutine(UpdateRequest());
        return _CurrentMsgItem.seqID;
    }

    /// <summary>
    /// Same flow as SendMessage, but isAccount makes the reply decode with type 101 and a retry
    /// post to AccountURL.
    /// </summary>
    private int SendAccountMessage(string strMsg)
    {
        if (_CurrentMsgItem != null)
        {
            Debug.LogError("Already A Msg In Process id:" + _CurrentMsgItem.seqID);
            return -1;
        }

        _LastMsgItem = null;
        _IsRetrySendMsg = false;
        
        byte[] processedData = NetCrypt.ProcessData(1, strMsg);

        _CurrentMsgItem = new NetClient.MsgItem();
        byte[] _headData = processedData;
        _CurrentMsgItem.www = HttpDNSUtils.CreateWWW(AccountURL, _headData, getHeader(), false);
        _CurrentMsgItem.messageData = _headData;

        _CurrentMsgItem.seqID = ++_MessageSequenceID;
        _CurrentMsgItem.startTime = Time.realtimeSinceStartup;
        _CurrentMsgItem.isAccount = true;
        _CurrentMsgItem.url = AccountURL;
        
        AppMain.Instance.StartCoroutine(UpdateRequest());
        return _CurrentMsgItem.seqID;
    }
    
	/// <summary>
	/// Reposts the stored bytes under the original seqID, so Lua matches the reply to the first
	/// send. The URL is rebuilt from the current properties, so a changed base or user id applies.
	/// </summary>
	private bool _RetrySendMsg()
    {
        if (_LastMsgItem == null)
        {
            return false;
        }
        
        _CurrentMsgItem = _LastMsgItem;
        
        if (_CurrentMsgItem.isAccount)
        {
            _CurrentMsgItem.www = HttpDNSUtils.CreateWWW(AccountURL, _CurrentMsgItem.messageData, getHeader(), false);
        }
        else
        {
            _CurrentMsgItem.www = HttpDNSUtils.CreateWWW(LogicURL, _CurrentMsgItem.messageData, getHeader(), false);
        }

        _CurrentMsgItem.startTime = Time.realtimeSinceStartup;

        _IsRetrySendMsg = true;
        // Clearing the stored item allows one retry per failure; a failing retry stores the item
        // again.
        _LastMsgItem = null;

        AppMain.Instance.StartCoroutine(UpdateRequest());
        return true;
    }

    /// <summary>
    /// Takes the function at the top of the Lua stack. Each call replaces the previous one, and
    /// while none is set, replies are dropped.
    /// </summary>
    public static void SetReceiveJsonMessageCallback(System.IntPtr l)
    {
        LuaObject.checkType(l, -1, out Instance._CallBackFunc);
    }

    private System.Collections.IEnumerator UpdateRequest()
    {
        if (_CurrentMsgItem == null)
        {
            Debug.Log("No Request Need Send");
            yield break;
        }
        
        bool isOvertime = false;
        while (true)
        {
            float curTime = Time.realtimeSinceStartup;
            // Timeout counts from startTime, which a retry resets: a request started at 100.0 s
            // stops waiting after 120.0 s.
            isOvertime = curTime - _CurrentMsgItem.startTime > 20.0f;
            if (isOvertime||_CurrentMsgItem.www.isDone)
                break;

            yield return new WaitForEndOfFrame();
        }

        yield return new WaitForEndOfFrame();

        // A request that finished during the extra frame is treated as completed, not timed out.
        if (isOvertime && _CurrentMsgItem.www.isDone)
        {
            isOvertime = false;
        }

        // 重试请求出错时，等到发出后满5秒再处理
        if (!string.IsNullOrEmpty(_CurrentMsgItem.www.error) && _IsRetrySendMsg)
        {
            float curTime = Time.realtimeSinceStartup;
            while (curTime - _CurrentMsgItem.startTime < 5)
            {
                yield return new WaitForEndOfFrame();
                curTime = Time.realtimeSinceStartup;
            }
        }

        // The slot is cleared before dispatch, so the Lua callback may start a new send or call
        // RetrySendMsg.
        var item = _CurrentMsgItem;
        var www = item.www;
        _CurrentMsgItem = null;
        
        ProcessResponse(item, isOvertime);

        // A retry from the callback gives the item a new WWW: only the one dispatched here goes.
        NetClient.DisposeWWW(www);
        if (item.www == www)
        {
            item.www = null;
        }
    }

    /// <summary>
    /// Pushes seqID, lets the native decoder push the decoded reply, calls the Lua callback with
    /// them, then trims the stack back to its earlier height.
    /// </summary>
    private unsafe void ProcessResponseCPP(MsgItem msgItem, byte[] retData)
    {
        if (_CallBackFunc == null)
        {
            return;
        }

        IntPtr l = AppMain.LuaServer.luaState.L;

        // The starting height locates the pushed values: argc + 1 holds seqID and argc + 2 the
        // decoder's first value. No success flag is pushed on this path.
        int argc = LuaInterface.LuaDLL.lua_gettop(l);

        LuaInterface.LuaDLL.lua_pushinteger(l, msgItem.seqID);

        int stackCount;
        // An empty reply body reaches the decoder as a null pointer, which it answers as an error.
        fixed (byte* bp = retData)
        {
            stackCount = HeProtocol_ProcessResponse(l, msgItem.isAccount ? 101
                : 102, bp, retData.Length);
        }
        Util.LuaFunctionCallStackV(_CallBackFunc, new int[] { (argc + 1), (argc + 2), stackCount });
        LuaInterface.LuaDLL.lua_settop(l, argc);
    }

    /// <summary>
    /// A finished request without a transport error goes to the decoder unless it carries a DAPANJI
    /// header. Timeouts and transport errors keep the item for RetrySendMsg, call
    /// HttpDNSUtils.SwitchDns on its URL and send Lua a net_error object.
    /// </summary>
    private void ProcessResponse(MsgItem msgItem, bool isOvertime)
    {
        if (!isOvertime && string.IsNullOrEmpty(msgItem.www.error))
        {
            // 服务端会异常抛出
            if (msgItem.www.responseHeaders.ContainsKey("DAPANJI"))
            {
                string dapanjiContent = msgItem.www.responseHeaders["DAPANJI"];
                // The header value is inserted raw, so it must already be JSON: a value of 5 gives
                // {"error":5}.
                DispatchSucceededResponse(msgItem, "{\"error\":"+dapanjiContent+"}", false);
                Debug.LogError("net protocol Error " + dapanjiContent + " url:" + msgItem.url);
                return;
            }

            byte[] retData = msgItem.www.bytes;
            ProcessResponseCPP(msgItem, retData);
        }
        else if (isOvertime)
        {
            _LastMsgItem = msgItem;
            HttpDNSUtils.SwitchDns(msgItem.url);
            Debug.LogError("NetClient failed overtime. more than 20 seconds." );
            // Lua receives an object with over_time and net_error both true.
            Dictionary<string, object> onerr = new Dictionary<string, object>();
            onerr.Add("over_time", true);
            onerr.Add("net_error", true);
            string json_str = MiniJSON.Json.Serialize(onerr);
            DispatchSucceededResponse(msgItem, json_str, false);
        }
        else
        {
            _LastMsgItem = msgItem;
            HttpDNSUtils.SwitchDns(msgItem.url);
            Debug.LogError("NetClient http request wrong. error:" + msgItem.www.error);
            // The transport error text goes under error_msg, beside net_error true.
            Dictionary<string, object> onerr = new Dictionary<string, object>();
            onerr.Add("error_msg", msgItem.www.error);
            onerr.Add("net_error", true);
            string json_str = MiniJSON.Json.Serialize(onerr);
            DispatchSucceededResponse(msgItem, json_str, false);
        }
    }

    /// <summary>
    /// Pushes seqID and isOk, then the parsed JSON, calls the Lua callback and restores the stack
    /// height. All three callers here pass isOk false.
    /// </summary>
    private void DispatchSucceededResponse(MsgItem msgItem, string responsedContent, bool isOk)
    {
        if (_CallBackFunc == null)
        {
            return;
        }

        IntPtr l = AppMain.LuaServer.luaState.L;

        int argc = LuaInterface.LuaDLL.lua_gettop(l);

        LuaInterface.LuaDLL.lua_pushinteger(l, msgItem.seqID);
        LuaInterface.LuaDLL.lua_pushboolean(l, isOk);
        int stackCount = LuaArchive_Json4lua_DeserializeMsg(l, responsedContent);

        Util.LuaFunctionCallStackV(_CallBackFunc, new int[] { (argc + 1), (argc + 2), stackCount });
        LuaInterface.LuaDLL.lua_settop(l, argc);
    }

    public static string GetTimeStamp()
    {
        TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        return Convert.ToInt64(ts.TotalMilliseconds).ToString();
    }

    /// <summary>
    /// Callers here use the defaults. Requests therefore get the octet-stream and deflate set,
    /// muxurou when it is set, and Device: android, which both branches add.
    /// </summary>
    private Dictionary<string, string> getHeader(bool withUserInfo = true, bool _compress=true)
    {
        Dictionary<string, string> _header = new Dictionary<string, string>();

        if (_compress)
        {
            _header.Add("Accept", "application/octet-stream");
            _header.Add("Accept-Encoding", "deflate");
            _header.Add("Content-Type", "application/octet-stream");
            _header.Add("Content-Encoding", "deflate");
            if (!string.IsNullOrEmpty(_MuXuRou))
            {
                _header.Add("muxurou", _MuXuRou);
            }
        }
        else
        {
            _header.Add("Accept", "application/json");
        }

        _header.Add("Device", "android");
        return _header;
    }

    /// <summary>
    /// Tries the wireless, Wi-Fi and general settings screens in that order and stops at the first
    /// that starts. When all three fail, a tip dialog is shown.
    /// </summary>
    static public void OpenOSNetSetting()
    {
        if (StartAndroidActivity("ACTION_WIRELESS_SETTINGS"))
         {
            return;
         }

        if (StartAndroidActivity("ACTION_WIFI_SETTINGS"))
        {
            return;
        }

        if (StartAndroidActivity("ACTION_SETTINGS"))
        {
            return;
        }

        BasicTipWindow.ShowDialog(BasicTipWindowType.Ok, BootStringTable.Get("FailedNetSetting"), null);
    }

    static private bool StartAndroidActivity(string settingName)
    {
        try
        {
            AndroidJavaClass settings = new AndroidJavaClass("android.provider.Settings");

            AndroidJavaObject intent = null;
            // Above SDK 10 the constant is read from android.provider.Settings as an intent
            // action. Otherwise the name is used as an activity class in com.android.settings with
            // a VIEW action.
            if (AppMain.Instance.GetSDKVersion() > 10)
            {
                string wirelessSettings = settings.GetStatic<string>(settingName);
                intent = new AndroidJavaObject("android.content.Intent", wirelessSettings);
                AndroidJavaClass clsIntent = new AndroidJavaClass("android.content.Intent");

                // The flag lets the settings screen start in its own task from the application
                // context.
                intent.Call<AndroidJavaObject>("addFlags", clsIntent.GetStatic<int>("FLAG_ACTIVITY_NEW_TASK"));
            }
            else
            {
                intent = new AndroidJavaObject("android.content.Intent");
                AndroidJavaObject componentName = new AndroidJavaObject("android.content.ComponentName", "com.android.settings", settingName);
                intent.Call("setComponent", componentName);
                intent.Call("setAction", "android.intent.action.VIEW");
            }

            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
            context.Call("startActivity", intent);
        }
        catch (Exception)
        {
            // Any failure in the Java calls gives false, so the caller moves to the next screen.
            return false;
        }

        return true;
    }

    static public bool IsResourceNotFound(string errorString)
    {
        if (errorString.IndexOf("java.io.FileNotFound") >= 0 || errorString.IndexOf("Couldn't open file") >= 0)
        {
            return true;
        }

        return false;
    }

    static public bool IsNetUnreachable(string errorString, float elapsedTime = 1000.0f)
    {
        // A 408 counts only when it came within one second, and the default elapsedTime skips this
        // test. "408: Request Timeout" after 0.5 s is true; after 3 s it matches nothing below and
        // returns false.
        if (elapsedTime < 1.0f && errorString.StartsWith("408:"))
        {
            return true;
        }

        if (errorString.StartsWith("502:") || errorString.StartsWith("503:") || errorString.StartsWith("502 Fiddler"))
        {
            return true;
        }

        if ( errorString.IndexOf("ENETUNREACH") >= 0
                || errorString.IndexOf("ENETDOWN") >= 0
                || errorString.IndexOf("ENETRESET") >= 0
                || errorString.IndexOf("EHOSTDOWN") >= 0
                || errorString.IndexOf("EHOSTUNREACH") >= 0
                || errorString.IndexOf("ECONNREFUSED") >= 0
                || errorString.IndexOf("ECONNABORTED") >= 0
                || errorString.IndexOf("ECONNRESET") >= 0
                || errorString.IndexOf("ETIMEDOUT") >= 0
                || errorString.IndexOf("EPIPE") >= 0)
        {
            return true;
        }

        // Only these phrases are matched case-insensitively; the errno names above must appear in
        // capitals.
        errorString = errorString.ToLower();
        if ( errorString.IndexOf("couldn't connect") >= 0
                || errorString.IndexOf("could not connect") >= 0
                || errorString.IndexOf("connection was reset") >= 0
                || errorString.IndexOf("could not resolve") >= 0
                || errorString.IndexOf("unable to resolve") >= 0)
        {
            return true;
        }

        return false;
    }

    static public void DisposeWWW(WWW www)
    {
        // Only a finished WWW is disposed; an unfinished one is left as it is.
        if (www != null)
        {
            if (www.isDone)
            {
                www.Dispose();
            }
            www = null;
        }
    }

    /// <summary>
    /// Expects the STATUS header as a status line: "HTTP/1.1 200 OK" gives 200. Missing headers,
    /// fewer than three tokens ("HTTP/1.1 204") or a non-numeric code log an error and return 0.
    /// </summary>
    static public int GetResponseStatusCode(WWW www)
    {
        int status = 0;

        if (www.responseHeaders == null)
        {
            Debug.LogError("NetClient.GetResponseStatusCode: no response headers.");
            return status;
        }

        if (!www.responseHeaders.ContainsKey("STATUS"))
        {
            Debug.LogError("NetClient.GetResponseStatusCode: response headers has no STATUS.");
            return status;
        }

        string httpStatus = www.responseHeaders["STATUS"];
        string[] split = httpStatus.Split(' ');
        if (split.Length < 3)
        {
            Debug.LogError("invalid response status: " + httpStatus);
            return status;
        }

        if (!int.TryParse(split[1], out status))
        {
            Debug.LogError("invalid response code: " + split[1]);
            return status;
        }

        return status;
    }
}

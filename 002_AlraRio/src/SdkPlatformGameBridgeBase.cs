/*
 * Supplies a set of virtual callbacks that SdkPlatformManager calls on the bridge passed to its
 * CallInit when the platform SDK reports login, payment, share, push, update, download and plugin
 * events. Every method here does nothing, so a game subclass overrides only the events it handles
 * and the manager can call any of them. HeLogin and HeSwitchAccount are what the manager calls in
 * place of the SDK when SDK login is turned off. OnNoSDKExit likewise stands in for the SDK's exit
 * screen in that mode.
 */
using UnityEngine;

//SDK平台回调游戏
public class SdkPlatformGameBridgeBase
{
	public SdkPlatformGameBridgeBase()
	{
	}

	#region SDK平台调用Unity，Unity调用游戏函数
	//获取游戏数据
	//Index:100-200
	public virtual void HeLogin() { }
	/// <summary>
	/// Reached from the manager's CallSwitchAccount only when SDK login is off.
	/// </summary>
	public virtual void HeSwitchAccount() { }
	/// <summary>
	/// Answers the manager's GetData, which passes each comma-separated key after parsing it to an
	/// int. The base returns an empty string for every index, including the 1 and 2 cases, so an
	/// override must supply real values.
	/// </summary>
	public virtual string GetData(int index) { string data = string.Empty; switch (index) { case 1: data = string.Empty; break; case 2: data = string.Empty; break; } return data; }
	/// <summary>
	/// The manager fills these arguments from the SDK's JSON, and extendString is empty when the
	/// JSON has no such field.
	/// </summary>
	public virtual void OnLoginSuccess(string userID, string userName, string platformToken, string extendString) { }//登入成功后回调，userID用户ID，userName用户名，platformToken 加密后渠道提供的秘钥
	public virtual void OnRelationNotify(string info) { }//登入游戏前进行实名奖励、社交关系弹窗提示，info 返回的具体问题{1.key(type) 2.value(list包含 (1)实名(idcard,realname) (2)社关系(count,friendlist))}
	public virtual void OnLoginFailure() { }//登入失败回调
	public virtual void OnLoginAbort() { }//登入取消回调
	public virtual void OnLogoutSuccess() { }//登出成功回调
	public virtual void OnLogoutFailure() { }//登出失败回调
	/// <summary>
	/// The manager fills these from the newUserID, newUserName, newToken and optional extendString
	/// JSON fields, and marks the SDK as logged in beforehand.
	/// </summary>
	public virtual void OnRefreshToken(string newUserID, string newUserName, string newToken, string extendString) { }//Token失效后，将重新登录回调
    public virtual void OnPaySuccess(string orderId) { }//支付成功后回调
    /// <summary>
    /// errorCode is read straight from the JSON, while orderId and message arrive as empty strings
    /// when the JSON lacks them.
    /// </summary>
    public virtual void OnPayFailure(string errorCode, string orderId, string message) { }//支付失败后回调
    public virtual void OnPayAbort(string orderId) { }//支付取消后回调
    public virtual void OnPayPending(string orderId) { }//支付进行中回调
    public virtual void OnPayBritetixNotInit(string orderId) { }//支付gsp服务未安装回调
    public virtual void OnPayWithForbiddenCurrency(string orderId) { }//支付帐号属于中国大陆回调
    public virtual void OnSDKExit() { }//渠道提供的退出界面 
    /// <summary>
    /// The manager calls this directly from CallExit when SDK login is off, and also when the SDK
    /// sends onNoSDKExit.
    /// </summary>
    public virtual void OnNoSDKExit() { }//游戏自身的退出界面
    public virtual void ChoosePlatform() { }//展示平台选择界面

    public virtual void onShareSuccess(string msg) { }//分享成功
    public virtual void onShareNetworkErr(string msg) { }//分享网络异常
    /// <summary>
    /// The manager also calls this with "Save" when SaveToLocal finds no SD card.
    /// </summary>
    public virtual void onShareFailure(string msg) { }//分享失败
    public virtual void onShareUserCancel(string msg) { }//用户取消
    public virtual void onShareNotInstall(string msg) { }//没有安装客户端

    public virtual void onTextMessage(string info) { }//透传消息

    public virtual void onRegisterResult(string info) { }//注册Push结果

    public virtual void onUnregisterResult(string info) { }//取消Push结果

    public virtual void onSetTagResult(string info) { }//设置角色标签

    public virtual void onDeleteTagResult(string info) { }//删除角色标签

    public virtual void onNotifactionShowedResult(string info) { }//显示角色通知

    public virtual void onNotifactionClickedResult(string info) { }//角色通知被点击

    public virtual void OnGameComment(string info) { }//游戏评价提交

    public virtual void OnWakeupNotify(string info) { }//直接拉起应用通知

    public virtual void OnCheckNeedUpdateInfo(string info) { }//检查应用是否需要更新

    public virtual void OnDownloadAppProgressChanged(string info) { }//更新应用进度

    public virtual void OnDownloadAppStateChanged(string info) { }//应用下载状态变更

    public virtual void OnDownloadYYBProgressChanged(string info) { }//更新应用宝进度

    public virtual void OnDownloadYYBStateChanged(string info) { }//应用宝下载状态变更

	public virtual void OnErrorBroadcast(string msg) { }//更新应用宝下载错误

	public virtual void OnStartBroadcast(string msg) { }//更新应用宝开始下载
    public virtual void OnOpenURL(string value) { }//拉浏览器

    public virtual void OpenSchemeCallback(string success) { }//拉浏览器

    public virtual void onDnsNotify(string success) { }//域名解析回调

    public virtual void onSelectedAlbum(string content) { }//玩家选相册回调

    public virtual void onMapNotify(string content) { }//地图插件回调

    public virtual void onRequestPermissionsResult(string content) { }//权限请求结果回调

    public virtual void onWebviewNotify(string json) { }//webview插件回调

    public virtual void onRealNameAuthNotify(string json) { }//实名认证插件回调
	#endregion
}

/*
 * Exposes push and local notification operations to Lua through SLua's CustomLuaClass binding, and
 * each static member forwards its arguments unchanged to the NotificationBase.Instance singleton.
 * Nothing is stored here. Every call reads Instance again, so the object it returns at that moment
 * gets the request. The wrapper does no checking of its own, so any rules about argument values or
 * call order come from NotificationBase.
 */
using SLua;

[CustomLuaClass]
public class NotificationUtil
{
    /// <summary>
    /// Both the getter and the setter go straight to the singleton, so a value assigned from Lua
    /// takes effect there at once and is not cached in this class.
    /// </summary>
    public static int IconBadgeNumber
    {
		get{ return NotificationBase.Instance.IconBadgeNumber; }
		set{ NotificationBase.Instance.IconBadgeNumber = value; }
    }

    //发送本地推送
    public static void CreateLocalNotification(int notificationId, int pushTime, string message)
    {
        // pushTime is passed through as a plain int with no conversion, so NotificationBase
        // decides its unit and whether it is absolute or relative.
        NotificationBase.Instance.CreateLocalNotification(notificationId, pushTime, message);
    }
    //清除通知栏信息
    public static void ClearNotifications()
    {
        NotificationBase.Instance.ClearNotifications();
    }
	/// <summary>
	/// This overload forwards with no user name, while the overload below passes one. Lua can reach
	/// both.
	/// </summary>
	public static void RegisterNotification()
	{
        NotificationBase.Instance.RegisterNotification();
	}
    /// <summary>
    /// 注册推送消息
    /// </summary>
    /// <param name="username">设置 设置推送时的UserName</param>
	public static void RegisterNotification(string username)
	{
		NotificationBase.Instance.RegisterNotification(username);
	}

    /// <summary>
    /// 初始化推送
    /// </summary>
    public static void InitNotification()
    {
        NotificationBase.Instance.InitNotification();
    }

    /// <summary>
    /// 反注册推送
    /// </summary>
    public static void UnregisterNotification()
    {
        NotificationBase.Instance.UnregisterNotification();
    }

    /// <summary>
    /// 设置推送消息Tag
    /// </summary>
    /// <param name="tag"></param>
	public static void SetTag(string tag)
	{
        NotificationBase.Instance.SetTag(tag);
	}

    /// <summary>
    /// 删除Tag
    /// </summary>
    /// <param name="tag"></param>
    public static void DeleteTag(string tag)
    {
        NotificationBase.Instance.DeleteTag(tag);
    }

    /// <summary>
    /// 取Token
    /// </summary>
    /// <returns></returns>
    public static string GetToken()
    {
        // Returns whatever string the singleton holds at the time of the call. This class does not
        // wait for registration to finish.
        return NotificationBase.Instance.GetToken();
    }

    /// <summary>
    /// 为信鸽2.6sdk增加桥接，用于设置accessID
    /// </summary>
    /// <param name="aid"></param>
    public static void SetAccessId(long aid)
    {
        // The id is taken as a long, so values beyond the int range reach the singleton without
        // being cut short.
        NotificationBase.Instance.SetAccessId(aid);
    }

    /// <summary>
    /// 为信鸽2.6sdk增加桥接，用于设置accessKEY
    /// </summary>
    /// <param name="akey"></param>
    public static void SetAccessKey(string akey)
    {
        NotificationBase.Instance.SetAccessKey(akey);
    }
}

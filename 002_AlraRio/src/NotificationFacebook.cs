using UnityEngine;

/// <summary>
/// The notification class NotificationBase.Instance creates for the Facebook build. The push
/// service is reached only on a device; here each request is logged, and no push token exists.
/// </summary>
public class NotificationFacebook : NotificationBase
{
    public NotificationFacebook()
    {
        appName = BritetixMetaPlugin.getAppName();
    }

    /// <summary>
    /// pushTime is in seconds from now; there is no notification tray to show it in.
    /// </summary>
    public override void CreateLocalNotification(int notificationId, int pushTime, string message)
    {
        Debug.Log("NotificationFacebook CreateLocalNotification id:" + notificationId + " in " + pushTime + "s: " + message + " (no notification service)");
    }

    public override void RegisterNotification()
    {
        RegisterNotification(string.Empty);
    }

    public override void RegisterNotification(string username)
    {
        Debug.Log("NotificationFacebook RegisterNotification " + username + " (no push service)");
    }

    public override void UnregisterNotification()
    {
        Debug.Log("NotificationFacebook UnregisterNotification");
    }
}

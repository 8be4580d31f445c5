/// <summary>
/// Keeps shared notification state for the game: a badge count and a registered flag. Instance
/// creates one NotificationFacebook, which must derive from this class, on first read and returns
/// that same object afterwards, so its overrides replace the empty virtual hooks here. Only
/// InitNotification sets the flag, and only ClearNotifications resets the count.
/// </summary>
public class NotificationBase
{
    private static NotificationBase _instance = null;
    public static NotificationBase Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new NotificationFacebook();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Protected so that subclasses can change the count directly; the setter accepts any int,
    /// including negatives.
    /// </summary>
    protected int mCurrentIconBadgeNumber = 0;
    public int IconBadgeNumber
    {
        set { mCurrentIconBadgeNumber = value; }
        get { return mCurrentIconBadgeNumber; }
    }

    protected string appName;

    /// <summary>
    /// Stays false until InitNotification runs; neither RegisterNotification overload changes it.
    /// </summary>
    protected bool Register = false;
    public bool IsRegister()
    {
        return Register;
    }

    public virtual void CreateLocalNotification(int notificationId, int pushTime, string message)
    {
    }
    public virtual void ClearNotifications()
    {
        mCurrentIconBadgeNumber = 0;
        Util.LogInfo("Unity", "=======ClearNotifications");
    }

    public virtual void RegisterNotification()
    {
    }

    public virtual void RegisterNotification( string username)
    {

    }

    public virtual void InitNotification()
    {
        // A subclass that overrides this without calling base leaves IsRegister returning false.
        Register = true;
        
    }

    public virtual void UnregisterNotification()
    {
        
    }

    public virtual void SetTag(string tag)
    {
    }

    public virtual void DeleteTag(string tag)
    {
    }


    public virtual string GetToken()
    {
        // An empty string here means no token is available.
        return string.Empty;
    }

    public virtual void SetAccessId(long aid)
    {
    }

    public virtual void SetAccessKey(string akey)
    {
    }
}

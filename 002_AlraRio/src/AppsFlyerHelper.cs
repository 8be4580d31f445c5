using UnityEngine;

/// <summary>
/// Sends the game's milestones to AppsFlyer. The attribution service is not reached from here:
/// each event is logged with its values.
/// </summary>
public class AppsFlyerHelper
{
    private static AppsFlyerHelper _Instance;

    public static AppsFlyerHelper Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new AppsFlyerHelper();
            }
            return _Instance;
        }
    }

    private bool _IsInit = false;

    public void Init()
    {
        _IsInit = true;
        Debug.Log("AppsFlyerHelper Init");
    }

    public void NewUser()
    {
        TrackEvent("af_complete_registration", null);
    }

    public void Tutorial()
    {
        TrackEvent("af_tutorial_completion", null);
    }

    /// <summary>
    /// The table is the one UserTracker.LevelUp got; its fields go with the event.
    /// </summary>
    public void LevelUp(ref SLua.LuaTable table)
    {
        TrackEvent("af_level_achieved", table);
    }

    public void trackRichEvent(string eventName, SLua.LuaTable ext)
    {
        TrackEvent(eventName, ext);
    }

    private void TrackEvent(string eventName, SLua.LuaTable values)
    {
        var sb = new System.Text.StringBuilder("AppsFlyerHelper ").Append(eventName);
        if (!_IsInit)
        {
            sb.Append(" (before Init)");
        }
        if (values != null)
        {
            foreach (var pair in values)
            {
                sb.Append(' ').Append(pair.key).Append('=').Append(pair.value);
            }
        }
        Debug.Log(sb.ToString());
    }
}

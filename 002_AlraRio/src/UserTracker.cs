/*
 * Lua hands over plain values or Lua tables, and each method unpacks table fields by key into
 * BritetixTracker arguments, using 0, 0.0f or empty string when a key is missing. Optional "ext"
 * tables are flattened by GetExtendInfo into a Hashtable, or null when absent or empty. All state
 * is static and shared across calls: UserId feeds event ids and gates Logout, and the timestamps
 * pair up calls. Logout(false) must precede Logout(true) for a meaningful duration, and
 * SetGameUserId must run before Logout reports anything.
 */
using UnityEngine;
using System.Collections;
using AppsFlyerSDK;

/// <summary>
/// Static entry point that Lua calls to report player events. It forwards them to BritetixTracker,
/// AppsFlyerHelper and the Facebook SDK. Members marked DoNotToLua are not exported to Lua.
/// </summary>
[CustomLuaClass]
public class UserTracker
{
    /// <summary>
    /// Becomes true once step 200 has been reported; after that UserPerformance sends reload events
    /// instead of loading steps.
    /// </summary>
    private static bool _IsUserPerformanceComplete;
    /// <summary>
    /// Set on the first UserPerformance call and never reset, so processId and intervals stay
    /// anchored to that call.
    /// </summary>
    private static long timestampOfFirstStep;
    private static long _BeginTime;

    [DoNotToLua]
    private static string UserId = "12345";
    /// <summary>
    /// True while the PlayerPrefs key is absent; setting false writes the key, setting true deletes
    /// it.
    /// </summary>
    public static bool IsFirstOpen
    {
        get
        {
            return !PlayerPrefs.HasKey("IsFirstOpen");
        }
        set
        {
            if (!value)
            {
                PlayerPrefs.SetInt("IsFirstOpen", 1);
            }
            else
            {
                PlayerPrefs.DeleteKey("IsFirstOpen");
            }
        }
    }

    /// <summary>
    /// Updates both the local id and the AppsFlyer customer id; SetAppsFlyerUserId changes only the
    /// latter.
    /// </summary>
    public static void SetGameUserId(string gameUserId)
    {
        UserId = gameUserId;
        AppsFlyer.setCustomerUserID(gameUserId);
    }

    public static void SetAppsFlyerUserId(string userId) {
        AppsFlyer.setCustomerUserID(userId);
    }

    [DoNotToLua]
    public static string GetGameUserId()
    {
        return UserId;
    }

    public static void NewUser()
    {
        NewUser(null);
    }

    /// <summary>
    /// A null table is allowed; GetExtendInfo then passes null to BritetixTracker.
    /// </summary>
    public static void NewUser(SLua.LuaTable table)
    {
        BritetixTracker.NewUser(UserTracker.GetExtendInfo(table));

        AppsFlyerHelper.Instance.NewUser();
    }

    //用于计算用户留存率
    //  如果用户跨天杀进程重新进入游戏，要发送这个log
    public static void DailyActiveUser(int level)
    {
        DailyActiveUser(level, null);
    }

    public static void DailyActiveUser(int level, SLua.LuaTable luaTable)
    {
        BritetixTracker.ActiveUser(level, GetExtendInfo(luaTable));
    }

    //标记玩家完成新手教学
    public static void TutorialComplete()
    {
        BritetixTracker.Tutorial();
        AppsFlyerHelper.Instance.Tutorial();

        // Facebook event parameters; the content id is whatever UserId holds at call time.
        var d = new System.Collections.Generic.Dictionary<string, object>();
        d.Add("fb_success", 1);
        d.Add("fb_content_id", UserId);
        FB.LogAppEvent(
            "fb_mobile_tutorial_completion",
            d
        );
    }

    /// <summary>
    /// Missing keys fall back to 0 or empty; the same table then goes by ref to AppsFlyerHelper.
    /// </summary>
    public static void LevelUp(SLua.LuaTable table)
    {
        BritetixTracker.LevelUp(table.GetInt("lv1", 0), table.GetInt("lv1_exp", 0), table.GetInt("lv2", 0), table.GetInt("lv2_exp", 0), table.GetString("source", string.Empty), table.GetString("date_time", string.Empty), table.GetString("module", string.Empty));
        AppsFlyerHelper.Instance.LevelUp(ref table);
    }

    /// <summary>
    /// Example: the first call at time T fixes processId "&lt;UserId&gt;_T". Steps up to and
    /// including 200 go to GameLoading. After step 200, a call with step 5 sends
    /// "reload"/"reload_step_5" instead.
    /// </summary>
    public static void UserPerformance(int step)
    {
        if (timestampOfFirstStep == 0)
            timestampOfFirstStep = Util.CurrentUnixTimeMS();

        // Uses UserId as it stands now, so ids differ if SetGameUserId runs between steps.
        var processId = string.Format("{0}_{1}", UserId, timestampOfFirstStep);
        // Difference of two CurrentUnixTimeMS readings, 0 on the very first call.
        var currSecondsAge = (int)(Util.CurrentUnixTimeMS() - timestampOfFirstStep);

        if (_IsUserPerformanceComplete)
        {
            var hash = new Hashtable();
            hash.Add("is_new", IsFirstOpen);
            hash.Add("interval", currSecondsAge);
            BritetixTracker.UserTrack("reload", "reload_step_" + step, hash);
        }
        else
        {
            BritetixTracker.GameLoading(processId, step, IsFirstOpen, currSecondsAge);
            // Only exactly 200 ends the loading phase; larger step values keep reporting as
            // loading steps.
            if (step == 200)
            {
                _IsUserPerformanceComplete = true;
            }
        }
    }

    public static void CreateRole(bool first_role, string role_type, int level)
    {
        CreateRole(first_role, role_type, level, null);
    }

    public static void CreateRole(bool first_role, string role_type, int level, SLua.LuaTable ext)
    {
        BritetixTracker.CreateRole(first_role, role_type, level, GetExtendInfo(ext));
    }

    public static void UserDataStatus(SLua.LuaTable table)
    {
        UserDataStatus(table, null);
    }

    public static void UserDataStatus(SLua.LuaTable table, SLua.LuaTable ext)
    {
        BritetixTracker.UserStatus(table.GetBool("is_new", false), table.GetInt("vip_level", 0), table.GetInt("game_coin", 0), table.GetInt("happy_coin", 0), table.GetInt("level", 0), table.GetInt("friendship", 0), table.GetInt("energy", 0), table.GetInt("exp", 0), table.GetInt("friend_num", 0), table.GetInt("friend_active_num", 0), table.GetInt("login_num", 0), table.GetInt("total_num", 0), table.GetInt("current_stage", 0), table.GetInt("high_stage", 0), GetExtendInfo(ext));
    }

    //检查游戏引起的更新
    public static void GameUpdate(int gu_category, string gameversion1, string gameversion2, int interval)
    {
        BritetixTracker.GameUpdate(gu_category, gameversion1, gameversion2, interval);
    }

    public static void TutorialStep(int step)
    {
        BritetixTracker.StepOfTutorial(step);
    }

    public static void CoinConsume(SLua.LuaTable table)
    {
        CoinConsume(table, null);
    }

    public static void CoinConsume(SLua.LuaTable table, SLua.LuaTable ext)
    {
        BritetixTracker.CoinConsume(table.GetString("activity_id", string.Empty), table.GetString("category", string.Empty), table.GetString("item_id", string.Empty), table.GetString("item_name", string.Empty), table.GetInt("cost", 0), table.GetInt("revenue_cost", 0), table.GetInt("num", 0), table.GetInt("coin1", 0), table.GetInt("coin2", 0), table.GetString("currency", string.Empty), table.GetFloat("main_account", 0.0f), table.GetFloat("second_account", 0.0f), table.GetInt("level", 0), table.GetInt("current_stage", 0), table.GetInt("high_stage", 0), table.GetInt("stage_mode", 0), GetExtendInfo(ext));
    }

    public static void CoinGain(SLua.LuaTable table)
    {
        CoinGain(table, null);
    }

    public static void CoinGain(SLua.LuaTable table, SLua.LuaTable ext)
    {
        BritetixTracker.CoinGain(table.GetString("module", string.Empty), table.GetString("category", string.Empty), table.GetString("item_id", string.Empty), table.GetString("item_name", string.Empty), table.GetInt("cost", 0), table.GetInt("num", 0), table.GetInt("coin1", 0), table.GetInt("coin2", 0), table.GetString("currency", string.Empty), table.GetInt("level", 0), table.GetInt("current_stage", 0), table.GetInt("high_stage", 0), table.GetInt("stage_mode", 0), GetExtendInfo(ext));
    }

    public static void Logout(bool isLogout)
    {
        Logout(isLogout, null);
    }

    /// <summary>
    /// Example: Logout(false) at 10000 stores _BeginTime; Logout(true) at 70500 sends begin 10000,
    /// end 70500 and duration (70500−10000)/1000 = 60, truncated by integer division.
    /// </summary>
    public static void Logout(bool isLogout, SLua.LuaTable ext)
    {
        if (string.IsNullOrEmpty(UserTracker.UserId) || UserTracker.UserId == "12345")
        {
            return;
        }
        if (!isLogout)
        {
            UserTracker._BeginTime = Util.CurrentUnixTimeMS();
        }
        else
        {
            long num = Util.CurrentUnixTimeMS();
            int cur_dur = (int)((num - UserTracker._BeginTime) / 1000L);
            BritetixTracker.UserLogout(UserTracker._BeginTime, num, cur_dur, GetExtendInfo(ext));
        }
    }

    public static void UserBehaviorTrack(string cate, string sub_cate, SLua.LuaTable hash)
    {
        BritetixTracker.UserTrack(cate, sub_cate, GetExtendInfo(hash));
    }

    public static void ItemGain(SLua.LuaTable table)
    {
        ItemGain(table, null);
    }

    public static void ItemGain(SLua.LuaTable table, SLua.LuaTable ext)
    {
        BritetixTracker.ItemGain(table.GetString("category", string.Empty), table.GetString("item_id", string.Empty), table.GetString("item_name", string.Empty), table.GetString("source", string.Empty), table.GetInt("num", 0), table.GetInt("level", 0), table.GetInt("current_stage", 0), table.GetInt("high_stage", 0), table.GetInt("stage_mode", 0), GetExtendInfo(ext));
    }

    public static void ItemUse(SLua.LuaTable table)
    {
        ItemUse(table, null);
    }

    public static void ItemUse(SLua.LuaTable table, SLua.LuaTable ext)
    {
        // Unlike the other trackers, stage_mode is read here as a string.
        BritetixTracker.ItemUse(table.GetString("category", string.Empty), table.GetString("item_id", string.Empty), table.GetString("item_name", string.Empty), table.GetString("use", string.Empty), table.GetInt("num", 0), table.GetInt("level", 0), table.GetInt("current_stage", 0), table.GetInt("high_stage", 0), table.GetString("stage_mode", string.Empty), GetExtendInfo(ext));
    }

    public static void UserOnline(long cum_time)
    {
        BritetixTracker.UserOnline(cum_time);
    }

    /// <summary>
    /// The Lua table goes to AppsFlyerHelper unconverted, not through GetExtendInfo.
    /// </summary>
    public static void AppsFlyerEvent(string eventName, SLua.LuaTable ext)
    {
        AppsFlyerHelper.Instance.trackRichEvent(eventName, ext);
    }

    /// <summary>
    /// Copies every key/value pair of the Lua table into a new Hashtable as-is. A null table or one
    /// with no entries gives null rather than an empty Hashtable, so tracker calls see just two
    /// cases: null, or a Hashtable with at least one entry.
    /// </summary>
    [DoNotToLua]
    public static Hashtable GetExtendInfo(SLua.LuaTable luaTable)
    {
        if (luaTable == null)
        {
            return null;
        }
        var hashtable = new Hashtable();
        foreach (var pair in luaTable)
        {
            hashtable.Add(pair.key, pair.value);
        }
        if (hashtable.Count == 0)
        {
            return null;
        }
        return hashtable;
    }
}

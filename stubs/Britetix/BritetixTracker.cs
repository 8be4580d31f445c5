// Stand-in for the publisher SDK's BritetixTracker (analytics events): each event is logged with its fields.
using System.Collections;
using System.Text;
using UnityEngine;

/// <summary>
/// The analytics events the game sends. There is no analytics service here, so each event is
/// written to the log as "BritetixTracker Name field=value ..." with its extension table last.
/// </summary>
public static class BritetixTracker
{
    public static void NewUser(Hashtable ext)
    {
        Log("NewUser", ext);
    }

    public static void ActiveUser(int level, Hashtable ext)
    {
        Log("ActiveUser", ext, "level", level);
    }

    public static void Tutorial()
    {
        Log("Tutorial", null);
    }

    public static void StepOfTutorial(int step)
    {
        Log("StepOfTutorial", null, "step", step);
    }

    public static void LevelUp(int lv1, int lv1Exp, int lv2, int lv2Exp, string source, string dateTime, string module)
    {
        Log("LevelUp", null, "lv1", lv1, "lv1_exp", lv1Exp, "lv2", lv2, "lv2_exp", lv2Exp, "source", source, "date_time", dateTime, "module", module);
    }

    public static void GameLoading(string processId, int step, bool isNew, int interval)
    {
        Log("GameLoading", null, "process_id", processId, "step", step, "is_new", isNew, "interval", interval);
    }

    public static void CreateRole(bool firstRole, string roleType, int level, Hashtable ext)
    {
        Log("CreateRole", ext, "first_role", firstRole, "role_type", roleType, "level", level);
    }

    public static void UserStatus(bool isNew, int vipLevel, int gameCoin, int happyCoin, int level, int friendship, int energy, int exp, int friendNum, int friendActiveNum, int loginNum, int totalNum, int currentStage, int highStage, Hashtable ext)
    {
        Log("UserStatus", ext, "is_new", isNew, "vip_level", vipLevel, "game_coin", gameCoin, "happy_coin", happyCoin, "level", level, "friendship", friendship, "energy", energy, "exp", exp, "friend_num", friendNum, "friend_active_num", friendActiveNum, "login_num", loginNum, "total_num", totalNum, "current_stage", currentStage, "high_stage", highStage);
    }

    public static void GameUpdate(int category, string gameVersion1, string gameVersion2, int interval)
    {
        Log("GameUpdate", null, "gu_category", category, "gameversion1", gameVersion1, "gameversion2", gameVersion2, "interval", interval);
    }

    public static void CoinConsume(string activityId, string category, string itemId, string itemName, int cost, int revenueCost, int num, int coin1, int coin2, string currency, float mainAccount, float secondAccount, int level, int currentStage, int highStage, int stageMode, Hashtable ext)
    {
        Log("CoinConsume", ext, "activity_id", activityId, "category", category, "item_id", itemId, "item_name", itemName, "cost", cost, "revenue_cost", revenueCost, "num", num, "coin1", coin1, "coin2", coin2, "currency", currency, "main_account", mainAccount, "second_account", secondAccount, "level", level, "current_stage", currentStage, "high_stage", highStage, "stage_mode", stageMode);
    }

    public static void CoinGain(string module, string category, string itemId, string itemName, int cost, int num, int coin1, int coin2, string currency, int level, int currentStage, int highStage, int stageMode, Hashtable ext)
    {
        Log("CoinGain", ext, "module", module, "category", category, "item_id", itemId, "item_name", itemName, "cost", cost, "num", num, "coin1", coin1, "coin2", coin2, "currency", currency, "level", level, "current_stage", currentStage, "high_stage", highStage, "stage_mode", stageMode);
    }

    public static void ItemGain(string category, string itemId, string itemName, string source, int num, int level, int currentStage, int highStage, int stageMode, Hashtable ext)
    {
        Log("ItemGain", ext, "category", category, "item_id", itemId, "item_name", itemName, "source", source, "num", num, "level", level, "current_stage", currentStage, "high_stage", highStage, "stage_mode", stageMode);
    }

    public static void ItemUse(string category, string itemId, string itemName, string use, int num, int level, int currentStage, int highStage, string stageMode, Hashtable ext)
    {
        Log("ItemUse", ext, "category", category, "item_id", itemId, "item_name", itemName, "use", use, "num", num, "level", level, "current_stage", currentStage, "high_stage", highStage, "stage_mode", stageMode);
    }

    public static void UserLogout(long beginTime, long endTime, int duration, Hashtable ext)
    {
        Log("UserLogout", ext, "begin_time", beginTime, "end_time", endTime, "cur_dur", duration);
    }

    public static void UserOnline(long cumTime)
    {
        Log("UserOnline", null, "cum_time", cumTime);
    }

    public static void UserTrack(string category, string subCategory, Hashtable ext)
    {
        Log("UserTrack", ext, "cate", category, "sub_cate", subCategory);
    }

    public static void UserTrack_101(string category, string subCategory, Hashtable ext)
    {
        Log("UserTrack_101", ext, "cate", category, "sub_cate", subCategory);
    }

    /// <summary>
    /// fields alternates names and values.
    /// </summary>
    private static void Log(string eventName, Hashtable ext, params object[] fields)
    {
        var sb = new StringBuilder("BritetixTracker ").Append(eventName);
        for (int i = 0; i + 1 < fields.Length; i += 2)
        {
            sb.Append(' ').Append(fields[i]).Append('=').Append(fields[i + 1]);
        }
        if (ext != null)
        {
            sb.Append(" ext={");
            bool first = true;
            foreach (DictionaryEntry entry in ext)
            {
                sb.Append(first ? string.Empty : ", ").Append(entry.Key).Append('=').Append(entry.Value);
                first = false;
            }
            sb.Append('}');
        }
        Debug.Log(sb.ToString());
    }
}

using UnityEngine;

[CustomLuaClass]
public enum BasicTipWindowType
{
    /// <summary>
    /// Values run 0 to 5 in declared order and are exposed to Lua, so new types belong at the end.
    /// </summary>
    Ok,                     // 确认
    Retry_Ignore,           // 重试、忽略
    Relogin_QuitApp,        // 重新登录，退出游戏
    Retry_QuitApp,          // 重试，退出游戏
    Ok_Cancel,              // 确认、取消
    OnlyOk,                 // 只有确认
}

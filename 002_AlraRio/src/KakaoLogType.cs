using UnityEngine;

/// <summary>
/// Log kinds Lua passes to PlatformKakaoWrap.WriteLog as integers, in Lua_KakaoLogType's order.
/// </summary>
[CustomLuaClass]
public enum KakaoLogType
{
    Action = 0,
    Network,
    Round,
    Resource,
    Item,
}

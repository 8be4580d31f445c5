using UnityEngine;

/// <summary>
/// The looks a navigation button can show, one child object each (GKUINavigationButton).
/// Lua passes them as numbers in this order.
/// </summary>
[CustomLuaClass]
public enum NavigationButtonType
{
    Normal = 0,     // 通常
    Selected,       // 选中
    Disabled,       // 不可用 (灰色)
    Locked,         // 未解锁
    New,            // 有新内容
    Hidden,         // 不显示任何外观
}

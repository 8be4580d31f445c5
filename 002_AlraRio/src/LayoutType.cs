using UnityEngine;

/// <summary>
/// The two ways a wide screen is laid out. The value is stored in PlayerPrefs "WideScreenLayout"
/// and read back with a default of 0, so Widescreen, the first value, is the default layout.
/// </summary>
[CustomLuaClass]
public enum LayoutType
{
    Widescreen = 0,     // 铺满宽屏 (刘海屏时两侧留出缺口)
    Center,             // 居中, 两侧由副相机画遮挡
}

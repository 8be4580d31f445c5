using UnityEngine;

/// <summary>
/// The effect kinds UIAnimTypeHelper.StopAnim can stop. Lua passes them as numbers in this order,
/// so new kinds go at the end.
/// </summary>
[CustomLuaClass]
public enum UIAnimType
{
    BlinkLabel = 0,         // BlinkLabelFunction
    BlinkSprite,            // BlinkSpriteFunction
    ShakeOnce,              // ShakeOnceFunction
    ShakeUpDown,            // ShakeUpDownFunction
    CallBackInterval,       // GameKit.CallBackPerInterval
    UTweenA,                // GameKit.TweenA
    UTweenC,                // GameKit.TweenC
    UTweenCA,               // Uween.TweenCA
    UTweenX,                // Uween.TweenX
    UTweenValF,             // GameKit.TweenValF
    UTweenFillAmount,       // GameKit.TweenFillAmount
    UTweenLabelIntValue,    // GameKit.TweenLabelIntValue
    UTWeenAll,              // every Uween tween on the object
}

/*
 * Stops one kind of UI animation on a GameObject, chosen by a UIAnimType value. Two strategies are
 * used. The blink, shake and interval-callback behaviours are removed with
 * NGUITools.DestroyImmediate, so running them again needs a new component. The single-type tween
 * components are only disabled, so they stay attached with their settings. UTWeenAll disables
 * every component that GetComponents<Tween> returns, and unlisted types do nothing.
 */
using UnityEngine;
using GameKit;

class UIAnimTypeHelper
{
    public static void StopAnim(GameObject go, UIAnimType type)
    {
        // Every listed case calls a GetComponent method on go, so go must not be null for those
        // types; the default case never touches it.
        switch (type)
        {
            case UIAnimType.BlinkLabel:
                {
                    BlinkLabelFunction bl = go.GetComponent<BlinkLabelFunction>();
                    if (bl != null)
                    {
                        // Only the first BlinkLabelFunction that GetComponent finds is removed;
                        // any extra copies on the object remain.
                        NGUITools.DestroyImmediate(bl);
                    }
                }
                break;
            case UIAnimType.BlinkSprite:
                {
                    BlinkSpriteFunction bs = go.GetComponent<BlinkSpriteFunction>();
                    if (bs != null)
                    {
                        NGUITools.DestroyImmediate(bs);
                    }
                }
                break;
            case UIAnimType.ShakeOnce:
                {
                    ShakeOnceFunction shake = go.GetComponent<ShakeOnceFunction>();
                    if (shake != null)
                    {
                        // The same single-component rule applies here: one ShakeOnceFunction is
                        // removed per call.
                        NGUITools.DestroyImmediate(shake);
                    }
                }
                break;
            case UIAnimType.ShakeUpDown:
                {
                    ShakeUpDownFunction shakeUpDown = go.GetComponent<ShakeUpDownFunction>();
                    if (shakeUpDown != null)
                    {
                        NGUITools.DestroyImmediate(shakeUpDown);
                    }
                }
                break;
            case UIAnimType.CallBackInterval:
                {
                    CallBackPerInterval cbpi = go.GetComponent<CallBackPerInterval>();
                    if (cbpi != null)
                    {
                        // Removing this component stops its interval callbacks from running,
                        // together with the rest of its behaviour.
                        NGUITools.DestroyImmediate(cbpi);
                    }
                }
                break;
            case UIAnimType.UTweenA:
                {
                    TweenA t = go.GetComponent<TweenA>();
                    if (t != null)
                    {
                        // Disabling leaves the TweenA and its settings on the object, unlike the
                        // removal cases above, and affects only the first TweenA found.
                        t.enabled = false;
                    }
                }
                break;
            case UIAnimType.UTweenC:
                {
                    TweenC t = go.GetComponent<TweenC>();
                    if (t != null)
                    {
                        t.enabled = false;
                    }
                }
                break;
            case UIAnimType.UTweenCA:
                {
                    TweenCA t = go.GetComponent<TweenCA>();
                    if (t != null)
                    {
                        t.enabled = false;
                    }
                }
                break;
            case UIAnimType.UTweenX:
                {
                    TweenX t = go.GetComponent<TweenX>();
                    if (t != null)
                    {
                        t.enabled = false;
                    }
                }
                break;
            case UIAnimType.UTweenValF:
                {
                    TweenValF t = go.GetComponent<TweenValF>();
                    if (t != null)
                    {
                        t.enabled = false;
                    }
                }
                break;
            case UIAnimType.UTweenFillAmount:
                {
                    TweenFillAmount t = go.GetComponent<TweenFillAmount>();
                    if (t != null)
                    {
                        t.enabled = false;
                    }
                }
                break;
            case  UIAnimType.UTweenLabelIntValue:
                {
                    TweenLabelIntValue t = go.GetComponent<TweenLabelIntValue>();
                    if (t != null)
                    {
                        // As with the other tween cases, only the first TweenLabelIntValue is
                        // disabled.
                        t.enabled = false;
                    }
                }
                break;
            case UIAnimType.UTWeenAll:
                {
                    // This reaches every Tween-typed component, including several of the same
                    // type, which the single-type cases above do not.
                    Tween[] tweens = go.GetComponents<Tween>();
                    foreach (var t in tweens)
                    {
                        t.enabled = false;
                    }
                }
                break;
            // Unlisted animation types are ignored without error.
            default:
                break;
        }
    }
}

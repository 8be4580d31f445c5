/*
 * Exposes the fillAmount of a UIBasicSprite on the tweened object as the float value a TweenVec1
 * animates; Add only passes the duration and target value to the generic Add.
 */
using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Tweens the fill amount (0..1) of the filled sprite or texture on the object.
    /// </summary>
    [CustomLuaClass]
    public class TweenFillAmount : TweenVec1
    {
        private UIBasicSprite sprite;

        public static TweenFillAmount Add(GameObject g, float duration, float to)
        {
            return Add<TweenFillAmount>(g, duration, to);
        }

        public override float value
        {
            get
            {
                var s = ComponentUtil.Cached(this, ref sprite);
                // With no sprite the value reads 0.
                return s == null ? 0f : s.fillAmount;
            }
            set
            {
                var s = ComponentUtil.Cached(this, ref sprite);
                // With no sprite the write is dropped.
                if (s != null)
                    s.fillAmount = value;
            }
        }
    }
}

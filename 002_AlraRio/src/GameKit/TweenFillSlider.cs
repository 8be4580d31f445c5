using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Tweens the value of the progress bar or slider on the object; each step fires its onChange
    /// like any other change of the value.
    /// </summary>
    [CustomLuaClass]
    public class TweenFillSlider : TweenVec1
    {
        private UIProgressBar bar;

        public static TweenFillSlider Add(GameObject g, float duration, float to)
        {
            return Add<TweenFillSlider>(g, duration, to);
        }

        public override float value
        {
            get
            {
                var b = ComponentUtil.Cached(this, ref bar);
                return b == null ? 0f : b.value;
            }
            set
            {
                var b = ComponentUtil.Cached(this, ref bar);
                if (b != null)
                    b.value = value;
            }
        }
    }
}

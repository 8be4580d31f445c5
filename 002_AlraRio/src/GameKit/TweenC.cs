using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Tweens the colour of the NGUI widget on the object, alpha included, from its colour when
    /// added to the given colour.
    /// </summary>
    [CustomLuaClass]
    public class TweenC : Tween
    {
        public Color from;
        public Color to;
        private UIWidget widget;

        public static TweenC Add(GameObject g, float duration, Color to)
        {
            TweenC t = Get<TweenC>(g, duration);
            t.from = t.value;
            t.to = to;
            return t;
        }

        public Color value
        {
            get
            {
                var w = ComponentUtil.Cached(this, ref widget);
                return w == null ? Color.white : w.color;
            }
            set
            {
                var w = ComponentUtil.Cached(this, ref widget);
                if (w != null)
                    w.color = value;
            }
        }

        protected override void UpdateValue(float ratio)
        {
            value = Color.LerpUnclamped(from, to, ratio);
        }
    }
}

using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Tweens width and height of the NGUI widget on the object together (x = width, y = height),
    /// rounded to whole units when written.
    /// </summary>
    [CustomLuaClass]
    public class TweenWH : TweenVec2
    {
        private UIWidget widget;

        public static TweenWH Add(GameObject g, float duration, Vector2 to)
        {
            return Add<TweenWH>(g, duration, to);
        }

        public static TweenWH Add(GameObject g, float duration, float width, float height)
        {
            return Add<TweenWH>(g, duration, new Vector2(width, height));
        }

        public override Vector2 value
        {
            get
            {
                var w = ComponentUtil.Cached(this, ref widget);
                return w == null ? Vector2.zero : new Vector2(w.width, w.height);
            }
            set
            {
                var w = ComponentUtil.Cached(this, ref widget);
                if (w != null)
                    w.SetDimensions(Mathf.RoundToInt(value.x), Mathf.RoundToInt(value.y));
            }
        }
    }
}

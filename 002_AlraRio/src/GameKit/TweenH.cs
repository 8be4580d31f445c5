using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Tweens the height of the NGUI widget on the object; heights are whole units, so the value is
    /// rounded when written.
    /// </summary>
    [CustomLuaClass]
    public class TweenH : TweenVec1
    {
        private UIWidget widget;

        public static TweenH Add(GameObject g, float duration, float to)
        {
            return Add<TweenH>(g, duration, to);
        }

        public override float value
        {
            get
            {
                var w = ComponentUtil.Cached(this, ref widget);
                return w == null ? 0f : w.height;
            }
            set
            {
                var w = ComponentUtil.Cached(this, ref widget);
                if (w != null)
                    w.height = Mathf.RoundToInt(value);
            }
        }
    }
}

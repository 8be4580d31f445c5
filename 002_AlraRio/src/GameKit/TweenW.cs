using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Tweens the width of the NGUI widget on the object; widths are whole units, so the value is
    /// rounded when written.
    /// </summary>
    [CustomLuaClass]
    public class TweenW : TweenVec1
    {
        private UIWidget widget;

        public static TweenW Add(GameObject g, float duration, float to)
        {
            return Add<TweenW>(g, duration, to);
        }

        public override float value
        {
            get
            {
                var w = ComponentUtil.Cached(this, ref widget);
                return w == null ? 0f : w.width;
            }
            set
            {
                var w = ComponentUtil.Cached(this, ref widget);
                if (w != null)
                    w.width = Mathf.RoundToInt(value);
            }
        }
    }
}

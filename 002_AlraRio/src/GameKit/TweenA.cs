using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Tweens the alpha of the NGUI widget or panel on the object. Without one the value reads 0
    /// and writes are dropped.
    /// </summary>
    [CustomLuaClass]
    public class TweenA : TweenVec1
    {
        private UIRect rect;

        public static TweenA Add(GameObject g, float duration, float to)
        {
            return Add<TweenA>(g, duration, to);
        }

        public override float value
        {
            get
            {
                var r = ComponentUtil.Cached(this, ref rect);
                return r == null ? 0f : r.alpha;
            }
            set
            {
                var r = ComponentUtil.Cached(this, ref rect);
                if (r != null)
                    r.alpha = value;
            }
        }
    }
}

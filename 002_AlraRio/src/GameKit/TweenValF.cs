/*
 * Tween that drives the float valueF of a UIWidgetContainer on the same GameObject. The container
 * is looked up once and cached. With no container, reads return 0 and writes are dropped.
 */
using UnityEngine;

namespace GameKit
{
    [CustomLuaClass]
    public class TweenValF : TweenVec1
    {
        private UIWidgetContainer widget;

        public TweenValF()
        {
        }

        /// <summary>
        /// Forwards to the base generic Add with TweenValF as the type argument, passing g,
        /// duration and to unchanged.
        /// </summary>
        public static TweenValF Add(UnityEngine.GameObject g, float duration, float to)
        {
            return Add<TweenValF>(g, duration, to);
        }

        protected UIWidgetContainer GetWidget()
        {
            if (widget == null)
            {
                widget = GetComponent<UIWidgetContainer>();
            }
            return widget;
        }
        public override float value
        {
            get
            {
                var widget = GetWidget();
                return widget == null ? 0 : GetWidget().valueF;
            } 

            set
            {
                var widget = GetWidget();
                if (widget != null)
                    widget.valueF = value;
            } 
        }
    }
}

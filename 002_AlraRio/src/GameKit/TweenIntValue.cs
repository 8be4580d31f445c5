using System;
using UnityEngine;
using SLua;

namespace GameKit
{
    /// <summary>
    /// Counts a whole number from "from" to "to" (rounded at every step) and reports each new
    /// number: to OnValueChanged in C#, and to the Lua function given to SetCallback. Derived types
    /// show the number somewhere.
    /// </summary>
    [CustomLuaClass]
    public class TweenIntValue : TweenVec1
    {
        public Action<int> OnValueChanged;

        private float mValue;
        private int mIntValue;
        private bool mHasValue;
        private LuaFunction mCallback;

        public static TweenIntValue Add(GameObject g, float duration, int to)
        {
            return Add<TweenIntValue>(g, duration, to);
        }

        public static TweenIntValue Add(GameObject g, float duration, int from, int to)
        {
            TweenIntValue t = Add<TweenIntValue>(g, duration, to);
            t.from = from;
            return t;
        }

        /// <summary>
        /// The number shown now.
        /// </summary>
        public int IntValue
        {
            get { return mIntValue; }
        }

        /// <summary>
        /// Lua function called with each new number; null stops the calls.
        /// </summary>
        public void SetCallback(LuaFunction callback)
        {
            mCallback = callback;
        }

        public override float value
        {
            get { return mValue; }
            set
            {
                mValue = value;
                int v = Mathf.RoundToInt(value);
                if (mHasValue && v == mIntValue)
                {
                    return;
                }
                mHasValue = true;
                mIntValue = v;
                ApplyValue(v);
                if (OnValueChanged != null)
                {
                    OnValueChanged(v);
                }
                if (mCallback != null)
                {
                    mCallback.call(v);
                }
            }
        }

        /// <summary>
        /// Shows the number; nothing here.
        /// </summary>
        protected virtual void ApplyValue(int v)
        {
        }
    }
}

using System;
using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Counts a whole number up or down on the label of the object, written through a format: a
    /// composite format such as "x{0}" or "{0:N0}", or a number format such as "N0"; no format
    /// writes the plain number.
    /// </summary>
    [CustomLuaClass]
    public class TweenLabelIntValue : TweenIntValue
    {
        private string format;
        private UILabel label;

        public new static TweenLabelIntValue Add(GameObject g, float duration, int to)
        {
            return Add<TweenLabelIntValue>(g, duration, to);
        }

        public TweenLabelIntValue WithFormat(string fmt)
        {
            format = fmt;
            return this;
        }

        public static string Format(string fmt, int v)
        {
            if (string.IsNullOrEmpty(fmt))
            {
                return v.ToString();
            }
            try
            {
                return fmt.Contains("{0") ? string.Format(fmt, v) : v.ToString(fmt);
            }
            catch (FormatException)
            {
                return v.ToString();
            }
        }

        protected override void ApplyValue(int v)
        {
            if (ComponentUtil.Cached(this, ref label) != null)
            {
                label.text = Format(format, v);
            }
        }
    }
}

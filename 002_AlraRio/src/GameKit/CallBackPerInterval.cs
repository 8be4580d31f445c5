using System;
using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Calls Callback every Interval seconds of game time while Doing is true. Time left over after
    /// a call carries into the next interval, and a long frame makes up the missed calls in that
    /// frame. The callback may set Doing to false, which stops the calls at once, and may destroy
    /// the component. Key is a free tag for the owner, e.g. AudioManager marks its fade-outs.
    /// </summary>
    public class CallBackPerInterval : MonoBehaviour
    {
        // Sums of deltaTime miss an exact interval by rounding (6 frames of 1/60 s against 0.1 s).
        private const float _Epsilon = 1e-5f;

        public float Interval = 1f;

        public Action Callback;

        public string Key;

        private bool _Doing = false;
        private float _Elapsed = 0f;

        /// <summary>
        /// Turning it on starts a new interval, so the first call comes Interval seconds later.
        /// </summary>
        public bool Doing
        {
            get { return _Doing; }
            set
            {
                if (value && !_Doing)
                {
                    _Elapsed = 0f;
                }
                _Doing = value;
            }
        }

        void Update()
        {
            if (!_Doing)
            {
                return;
            }

            _Elapsed += Time.deltaTime;
            while (_Doing && this != null && _Elapsed + _Epsilon >= Interval)
            {
                if (Interval <= 0f)
                {
                    // No interval: one call per frame.
                    _Elapsed = 0f;
                    InvokeCallback();
                    break;
                }
                _Elapsed -= Interval;
                InvokeCallback();
            }
        }

        private void InvokeCallback()
        {
            if (Callback != null)
            {
                Callback();
            }
        }
    }
}

// Stand-in for UnityEngine ParticleSystem, Animator and Animation: play state kept as data, time following the frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Advances the playing media components once per frame (before Update).</summary>
    internal static class MediaClock
    {
        internal interface ITicker
        {
            void Tick(float deltaTime);
        }

        private static readonly List<ITicker> _Tickers = new List<ITicker>();
        private static bool _Hooked;

        public static void Register(ITicker ticker)
        {
            if (!_Hooked)
            {
                _Hooked = true;
                EngineHost.OnBeforeUpdate += TickAll;
                EngineHost.OnReset += Clear;
            }
            if (!_Tickers.Contains(ticker))
            {
                _Tickers.Add(ticker);
            }
        }

        private static void TickAll()
        {
            float dt = Time.deltaTime;
            ITicker[] tickers = _Tickers.ToArray();
            foreach (ITicker t in tickers)
            {
                var obj = t as Object;
                if (obj == null)
                {
                    _Tickers.Remove(t);
                    continue;
                }
                t.Tick(dt);
            }
        }

        public static void Clear()
        {
            _Tickers.Clear();
        }
    }

    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    /// <summary>
    /// Play/Pause/Stop state and time as data. A non-looping system stops playing once startDelay plus
    /// its duration have passed.
    /// </summary>
    public class ParticleSystem : Component, MediaClock.ITicker
    {
        private bool _Playing;
        private bool _Paused;
        private float _Time;

        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public float startDelay { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public bool playOnAwake { get; set; } = true;
        public bool enableEmission { get; set; } = true;
        public bool isPaused { get { return _Paused; } }

        public float time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        public MainModule main { get { return new MainModule(this); } }

        private void Start()
        {
            if (playOnAwake && !_Playing)
            {
                Play(false);
            }
        }

        private IEnumerable<ParticleSystem> Systems(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }

        public void Play() { Play(true); }

        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                if (!ps._Paused)
                {
                    ps._Time = 0f;
                }
                ps._Playing = true;
                ps._Paused = false;
                MediaClock.Register(ps);
            }
        }

        public void Pause() { Pause(true); }

        public void Pause(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                if (ps._Playing)
                {
                    ps._Paused = true;
                }
            }
        }

        public void Stop() { Stop(true); }

        public void Stop(bool withChildren)
        {
            Stop(withChildren, ParticleSystemStopBehavior.StopEmitting);
        }

        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
        {
            // The stopBehavior argument is ignored because no particles are kept here. In Unity,
            // StopEmittingAndClear also removes the living particles.
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                ps._Playing = false;
                ps._Paused = false;
            }
        }

        public void Clear() { Clear(true); }

        /// <summary>
        /// The body is empty, so nothing changes here, whereas Unity removes all living particles,
        /// including those of the children when asked.
        /// </summary>
        public void Clear(bool withChildren)
        {
        }

        internal override void OnAfterClone()
        {
            _Playing = false;
            _Paused = false;
            _Time = 0f;
        }

        void MediaClock.ITicker.Tick(float deltaTime)
        {
            if (_Paused)
            {
                return;
            }
            float dt = deltaTime * playbackSpeed;
            if (_Playing)
            {
                _Time += dt;
                if (loop && duration > 0f && _Time >= startDelay + duration)
                {
                    _Time -= duration;
                }
                else if (!loop && _Time >= startDelay + duration)
                {
                    _Time = startDelay + duration;
                    _Playing = false;
                }
            }
        }

        public struct MainModule
        {
            private readonly ParticleSystem _System;

            internal MainModule(ParticleSystem system) { _System = system; }
            public bool loop { get { return _System.loop; } set { _System.loop = value; } }
        }
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

    public class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
    }

    public struct AnimatorStateInfo
    {
        internal string StateName;
        internal float Length;
        internal bool Looping;
        public float length { get { return Length; } }
        public bool loop { get { return Looping; } }

        public bool IsName(string name)
        {
            // Only the bare state name or the "Base Layer." prefix is accepted, whatever layer was
            // played. Unity compares the full path against the name of the layer the state is
            // actually on.
            return StateName != null && (name == StateName || name == "Base Layer." + StateName);
        }
    }

    /// <summary>
    /// Keeps the state Play chose per layer (no state machine is evaluated; triggers change nothing).
    /// </summary>
    public class Animator : Behaviour
    {
        private readonly Dictionary<int, AnimatorStateInfo> _States = new Dictionary<int, AnimatorStateInfo>();

        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }
        public void Play(string stateName, int layer) { Play(stateName, layer, float.NegativeInfinity); }

        /// <summary>
        /// The normalizedTime argument is ignored here, whereas Unity starts the state at that
        /// point of its clip.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            // A layer of -1 stores the state on layer 0, whereas Unity plays the first layer that
            // has a state of that name.
            int l = Math.Max(0, layer);
            float length = 1f;
            bool looping = false;
            if (runtimeAnimatorController != null)
            {
                // Length and looping come from a controller clip whose name equals the state name,
                // and the last match wins; with no match they stay at 1 s and not looping. Unity
                // takes them from the state's own motion, whatever that motion is called.
                foreach (AnimationClip clip in runtimeAnimatorController.animationClips)
                {
                    if (clip != null && clip.name == stateName)
                    {
                        length = clip.length;
                        looping = clip.wrapMode == WrapMode.Loop || clip.wrapMode == WrapMode.PingPong;
                    }
                }
            }
            _States[l] = new AnimatorStateInfo { StateName = stateName, Length = length, Looping = looping };
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info;
            // A layer that was never played gives an empty info, whose IsName is always false and
            // whose length is 0. Unity reports the layer's default state even before any Play.
            return _States.TryGetValue(layerIndex, out info) ? info : new AnimatorStateInfo();
        }

        public void SetTrigger(string name) { }

        internal override void OnAfterClone()
        {
            _States.Clear();
        }
    }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public sealed class AnimationState
    {
        internal AnimationState(string name, AnimationClip clip)
        {
            this.name = name;
            this.clip = clip;
            length = clip != null ? clip.length : 1f;
            speed = 1f;
            weight = 1f;
        }

        public string name { get; set; }
        public AnimationClip clip { get; private set; }
        public float length { get; private set; }
        public float time { get; set; }
        public float speed { get; set; }
        public float weight { get; set; }
        public bool enabled { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    /// <summary>Legacy clip player: Play by name, IsPlaying until a non-looping clip's length has passed.</summary>
    public class Animation : Behaviour, MediaClock.ITicker, System.Collections.IEnumerable
    {
        private readonly List<AnimationState> _States = new List<AnimationState>();

        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }

        public AnimationState this[string name]
        {
            get { return _States.Find(s => s.name == name); }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            _States.Add(new AnimationState(newName, clip) { wrapMode = clip != null ? clip.wrapMode : WrapMode.Default });
        }

        public void RemoveClip(string clipName)
        {
            _States.RemoveAll(s => s.name == clipName);
        }

        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation, PlayMode mode) { return Play(animation); }

        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null && clip != null && clip.name == animation)
            {
                AddClip(clip, animation);
                state = this[animation];
            }
            if (state == null)
            {
                return false;
            }
            foreach (AnimationState s in _States)
            {
                s.enabled = false;
            }
            state.enabled = true;
            state.time = 0f;
            MediaClock.Register(this);
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState s in _States)
            {
                s.enabled = false;
                s.time = 0f;
            }
        }

        public void Stop(string name)
        {
            AnimationState s = this[name];
            if (s != null)
            {
                s.enabled = false;
                s.time = 0f;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && s.enabled;
        }

        internal override void OnAfterClone()
        {
            for (int i = 0; i < _States.Count; i++)
            {
                AnimationState s = _States[i];
                _States[i] = new AnimationState(s.name, s.clip) { wrapMode = s.wrapMode, speed = s.speed };
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return _States.GetEnumerator();
        }

        void MediaClock.ITicker.Tick(float deltaTime)
        {
            if (!enabled || !gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (AnimationState s in _States)
            {
                if (!s.enabled)
                {
                    continue;
                }
                s.time += deltaTime * s.speed;
                WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
                if (s.time >= s.length && (mode == WrapMode.Once || mode == WrapMode.Default))
                {
                    s.enabled = false;
                    s.time = 0f;
                }
            }
        }
    }
}

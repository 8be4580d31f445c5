// Stand-in for the Live2D Cubism 2 framework for Unity (namespace live2d.framework): L2DModelMatrix, L2DMotionManager, L2DEyeBlink, L2DPhysics, L2DPose, L2DTargetPoint.
//
// Our own code, written from the game's callers; the formats are described in Live2D.cs. Times
// come from UtSystem.getUserTimeMSec (the engine clock).
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace live2d.framework
{
    /// <summary>
    /// Maps canvas coordinates (x right, y down) to view coordinates (y up). getArray is
    /// column-major, the order of Matrix4x4's int indexer.
    /// </summary>
    public class L2DModelMatrix
    {
        private readonly float _Width;
        private readonly float _Height;
        private readonly float[] _Tr = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };

        public L2DModelMatrix(float w, float h)
        {
            _Width = w;
            _Height = h;
        }

        /// <summary>
        /// Scales uniformly so that the canvas width becomes w.
        /// </summary>
        public void setWidth(float w)
        {
            // A canvas width of 0 gives a scale of 0 here. The framework divides by the width
            // without a check, so it gets an infinite scale.
            float s = _Width == 0f ? 0f : w / _Width;
            _Tr[0] = s;
            _Tr[5] = -s;
        }

        public void multScale(float x, float y, float z)
        {
            for (int i = 0; i < 4; i++)
            {
                _Tr[i] *= x;
                _Tr[4 + i] *= y;
                _Tr[8 + i] *= z;
            }
        }

        /// <summary>
        /// Moves the canvas so that its centre lands on (x, y).
        /// </summary>
        public void setCenterPosition(float x, float y)
        {
            _Tr[12] = x - (_Tr[0] * _Width + _Tr[4] * _Height) / 2f;
            _Tr[13] = y - (_Tr[1] * _Width + _Tr[5] * _Height) / 2f;
        }

        public float[] getArray()
        {
            return (float[])_Tr.Clone();
        }

        public float invertTransformX(float x)
        {
            // With an x scale of 0 this stub returns 0. The framework divides by the scale
            // unchecked. invertTransformY below does the same for the y scale.
            return _Tr[0] == 0f ? 0f : (x - _Tr[12]) / _Tr[0];
        }

        public float invertTransformY(float y)
        {
            return _Tr[5] == 0f ? 0f : (y - _Tr[13]) / _Tr[5];
        }
    }

    /// <summary>
    /// Plays motions over each other: a started motion fades in while the ones before it fade
    /// out by their own fade-out time.
    /// </summary>
    public class L2DMotionManager
    {
        private class Entry
        {
            public AMotion Motion;
            public long Start;
            public long FadeOutStart = -1;
            public int FadeOutMSec;
        }

        private readonly List<Entry> _Entries = new List<Entry>();

        /// <summary>
        /// The priority is ignored here. In the framework, startMotionPrio makes it the current
        /// priority and clears a reserve priority equal to it before starting the motion.
        /// </summary>
        public int startMotionPrio(AMotion motion, int priority)
        {
            return startMotion(motion);
        }

        public int startMotion(AMotion motion)
        {
            if (motion == null)
            {
                return -1;
            }
            long now = UtSystem.getUserTimeMSec();
            foreach (Entry e in _Entries)
            {
                if (e.FadeOutStart < 0)
                {
                    e.FadeOutStart = now;
                    e.FadeOutMSec = e.Motion.getFadeOut();
                }
            }
            _Entries.Add(new Entry { Motion = motion, Start = now });
            return _Entries.Count;
        }

        /// <summary>
        /// Nothing is stored in this stub. The framework keeps this value as the reserve priority
        /// that reserveMotion compares against.
        /// </summary>
        public void setReservePriority(int priority)
        {
        }

        /// <summary>
        /// Applies every motion still playing; true when at least one was applied.
        /// </summary>
        public bool updateParam(Live2DModelUnity model)
        {
            long now = UtSystem.getUserTimeMSec();
            bool updated = false;
            for (int i = 0; i < _Entries.Count; i++)
            {
                Entry e = _Entries[i];
                float weight = WeightAt(e, now);
                if (weight < 0f)
                {
                    _Entries.RemoveAt(i--);
                    continue;
                }
                e.Motion.Apply(model, now - e.Start, weight);
                updated = true;
            }
            return updated;
        }

        public bool isFinished()
        {
            long now = UtSystem.getUserTimeMSec();
            foreach (Entry e in _Entries)
            {
                if (WeightAt(e, now) >= 0f)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The motion's weight at now with its fades, or -1 once it has ended.
        /// </summary>
        private static float WeightAt(Entry e, long now)
        {
            long t = now - e.Start;
            float weight = e.Motion.getWeight();
            int fadeIn = e.Motion.getFadeIn();
            if (fadeIn > 0 && t < fadeIn)
            {
                weight *= (float)t / fadeIn;
            }
            int duration = e.Motion.getDurationMSec();
            if (duration >= 0)
            {
                if (t >= duration)
                {
                    return -1f;
                }
                int fadeOut = e.Motion.getFadeOut();
                if (fadeOut > 0 && duration - t < fadeOut)
                {
                    weight *= (float)(duration - t) / fadeOut;
                }
            }
            if (e.FadeOutStart >= 0)
            {
                long ft = now - e.FadeOutStart;
                if (ft >= e.FadeOutMSec)
                {
                    return -1f;
                }
                weight *= 1f - (float)ft / e.FadeOutMSec;
            }
            return weight;
        }
    }

    /// <summary>
    /// Closes and opens both eyes now and then: open 2 to 6 s, closing 100 ms, closed 50 ms,
    /// opening 150 ms; the open value is the one given.
    /// </summary>
    public class L2DEyeBlink
    {
        private enum State { Open, Closing, Closed, Opening }

        private const int ClosingMSec = 100;
        private const int ClosedMSec = 50;
        private const int OpeningMSec = 150;
        private static readonly System.Random _Random = new System.Random(1);

        private readonly float _EyeOpen;
        private State _State = State.Open;
        private long _StateStart;
        private long _NextBlink = -1;

        public string EyeLeftParam = "PARAM_EYE_L_OPEN";
        public string EyeRightParam = "PARAM_EYE_R_OPEN";

        public L2DEyeBlink() : this(1f)
        {
        }

        public L2DEyeBlink(float eyeOpen)
        {
            _EyeOpen = eyeOpen;
        }

        public void updateParam(Live2DModelUnity model)
        {
            long now = UtSystem.getUserTimeMSec();
            if (_NextBlink < 0)
            {
                _NextBlink = now + NextInterval();
            }
            float open = 1f;
            switch (_State)
            {
                case State.Open:
                    if (now >= _NextBlink)
                    {
                        _State = State.Closing;
                        _StateStart = now;
                    }
                    break;
                case State.Closing:
                    open = 1f - (float)(now - _StateStart) / ClosingMSec;
                    if (open <= 0f)
                    {
                        open = 0f;
                        _State = State.Closed;
                        _StateStart = now;
                    }
                    break;
                case State.Closed:
                    open = 0f;
                    if (now - _StateStart >= ClosedMSec)
                    {
                        _State = State.Opening;
                        _StateStart = now;
                    }
                    break;
                case State.Opening:
                    open = (float)(now - _StateStart) / OpeningMSec;
                    if (open >= 1f)
                    {
                        open = 1f;
                        _State = State.Open;
                        _NextBlink = now + NextInterval();
                    }
                    break;
            }
            model.setParamFloat(EyeLeftParam, open * _EyeOpen);
            model.setParamFloat(EyeRightParam, open * _EyeOpen);
        }

        private static long NextInterval()
        {
            // The generator is seeded with 1, so every run blinks at the same intervals, each from
            // 2000 to 5999 ms. The framework draws its next blink time from an unseeded random
            // source.
            return 2000 + _Random.Next(4000);
        }
    }

    /// <summary>
    /// Each entry drives its targets by how far a damped spring lags behind the weighted sum of
    /// its sources (hair swinging after the head turns).
    /// </summary>
    public class L2DPhysics
    {
        private class Link
        {
            public string Id;
            public float Scale;
            public float Weight;
        }

        private class Entry
        {
            public List<Link> Src = new List<Link>();
            public List<Link> Targets = new List<Link>();
            public float Stiffness;
            public float Damping;
            public float State;
            public float Velocity;
            public bool Started;
        }

        private readonly List<Entry> _Entries = new List<Entry>();
        private long _LastTime = -1;

        public static L2DPhysics load(char[] buf)
        {
            var physics = new L2DPhysics();
            JObject data = L2DText.ParseObject(buf == null ? null : new string(buf));
            var list = data == null ? null : data["physics_hair"] as JArray;
            if (list == null)
            {
                return physics;
            }
            foreach (JToken item in list)
            {
                var e = new Entry();
                JToken setup = item["setup"] ?? new JObject();
                float length = Mathf.Max(0.01f, L2DText.Float(setup, "length", 1f));
                e.Stiffness = 40f / length;
                e.Damping = 2f + 10f * Mathf.Clamp01(L2DText.Float(setup, "regist", 0.5f));
                ReadLinks(item["src"] as JArray, e.Src);
                ReadLinks(item["targets"] as JArray, e.Targets);
                physics._Entries.Add(e);
            }
            return physics;
        }

        private static void ReadLinks(JArray list, List<Link> links)
        {
            if (list == null)
            {
                return;
            }
            foreach (JToken t in list)
            {
                links.Add(new Link { Id = (string)t["id"], Scale = L2DText.Float(t, "scale", 1f), Weight = L2DText.Float(t, "weight", 1f) });
            }
        }

        public void updateParam(Live2DModelUnity model)
        {
            long now = UtSystem.getUserTimeMSec();
            float dt = _LastTime < 0 ? 0f : Mathf.Min(0.1f, (now - _LastTime) / 1000f);
            _LastTime = now;
            foreach (Entry e in _Entries)
            {
                float input = 0f;
                foreach (Link s in e.Src)
                {
                    input += model.getParamFloat(s.Id) * s.Scale * s.Weight;
                }
                if (!e.Started)
                {
                    e.State = input;
                    e.Started = true;
                }
                e.Velocity += ((input - e.State) * e.Stiffness - e.Velocity * e.Damping) * dt;
                e.State += e.Velocity * dt;
                foreach (Link t in e.Targets)
                {
                    model.setParamFloat(t.Id, (input - e.State) * t.Scale, t.Weight);
                }
            }
        }
    }

    /// <summary>
    /// Shows one part per group: the part whose "VISIBLE:&lt;id&gt;" parameter is at least 0.5
    /// fades in over 0.5 s while the others fade out; links copy their part's opacity.
    /// </summary>
    public class L2DPose
    {
        private const float FadeSec = 0.5f;

        private class Part
        {
            public string Id;
            public List<string> Links = new List<string>();
        }

        private class Group
        {
            public List<Part> Parts = new List<Part>();
            public int Visible;
        }

        private readonly List<Group> _Groups = new List<Group>();
        private long _LastTime = -1;

        public static L2DPose load(char[] buf)
        {
            var pose = new L2DPose();
            JObject data = L2DText.ParseObject(buf == null ? null : new string(buf));
            var groups = data == null ? null : data["parts_visible"] as JArray;
            if (groups == null)
            {
                return pose;
            }
            foreach (JToken g in groups)
            {
                var group = new Group();
                var parts = g["group"] as JArray;
                if (parts == null)
                {
                    continue;
                }
                foreach (JToken p in parts)
                {
                    var part = new Part { Id = (string)p["id"] };
                    var links = p["link"] as JArray;
                    if (links != null)
                    {
                        foreach (JToken l in links)
                        {
                            part.Links.Add((string)l);
                        }
                    }
                    group.Parts.Add(part);
                }
                if (group.Parts.Count > 0)
                {
                    pose._Groups.Add(group);
                }
            }
            return pose;
        }

        public void updateParam(Live2DModelUnity model)
        {
            long now = UtSystem.getUserTimeMSec();
            bool first = _LastTime < 0;
            float step = first ? 1f : Mathf.Max(0f, (now - _LastTime) / 1000f) / FadeSec;
            _LastTime = now;
            foreach (Group g in _Groups)
            {
                for (int i = 0; i < g.Parts.Count; i++)
                {
                    if (model.getParamFloat("VISIBLE:" + g.Parts[i].Id) >= 0.5f)
                    {
                        g.Visible = i;
                        break;
                    }
                }
                for (int i = 0; i < g.Parts.Count; i++)
                {
                    Part p = g.Parts[i];
                    float opacity = model.getPartsOpacity(p.Id);
                    opacity = i == g.Visible ? Mathf.Min(1f, opacity + step) : Mathf.Max(0f, opacity - step);
                    model.setPartsOpacity(p.Id, opacity);
                    foreach (string link in p.Links)
                    {
                        model.setPartsOpacity(link, opacity);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A point that follows the target set with Set, easing over about a tenth of a second.
    /// </summary>
    public class L2DTargetPoint
    {
        private const float FollowSec = 0.1f;

        private float _TargetX;
        private float _TargetY;
        private float _X;
        private float _Y;
        private long _LastTime = -1;

        public void Set(float x, float y)
        {
            _TargetX = x;
            _TargetY = y;
        }

        public void update()
        {
            long now = UtSystem.getUserTimeMSec();
            float dt = _LastTime < 0 ? 0f : (now - _LastTime) / 1000f;
            _LastTime = now;
            float k = 1f - Mathf.Exp(-dt / FollowSec);
            _X += (_TargetX - _X) * k;
            _Y += (_TargetY - _Y) * k;
        }

        public float getX()
        {
            return _X;
        }

        public float getY()
        {
            return _Y;
        }
    }
}

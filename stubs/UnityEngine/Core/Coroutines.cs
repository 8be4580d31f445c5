// Stand-in for UnityEngine (coroutines): YieldInstruction, Coroutine, WaitFor* and the scheduler.
// A coroutine runs at once up to its first yield; then it resumes after Update (yield null: next frame;
// WaitForSeconds: scaled time; an object with a bool isDone property, e.g. WWW or AsyncOperation: when
// isDone), at the end of the frame (WaitForEndOfFrame), after a fixed step (WaitForFixedUpdate), or as
// soon as a nested Coroutine / IEnumerator it yielded has finished.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { None, Frame, Seconds, EndOfFrame, Fixed, Child, Poll }

        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal bool m_Done;
        internal Coroutine m_Waiter;
        internal Wait m_Wait;
        internal int m_Frame;            // frame in which it yielded
        internal float m_Until;          // WaitForSeconds end (scaled time)
        internal object m_PollTarget;    // object whose isDone is polled
        internal PropertyInfo m_PollProperty;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
        }
    }

    internal static class CoroutineRunner
    {
        static readonly List<Coroutine> s_Running = new List<Coroutine>();
        static readonly Dictionary<Type, PropertyInfo> s_IsDone = new Dictionary<Type, PropertyInfo>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            GameObject go = owner.gameObject;
            if (owner.m_Destroyed || go == null || !go.IsLive)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(owner, routine);
            s_Running.Add(c);
            Step(c);
            return c;
        }

        // Runs c until its next yield and records what it waits for.
        static void Step(Coroutine c)
        {
            while (true)
            {
                if (c.m_Done) return;
                if (c.m_Owner.m_Destroyed) { Finish(c, false); return; }
                c.m_Wait = Coroutine.Wait.None;
                bool more;
                try
                {
                    more = c.m_Routine.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e, c.m_Owner);
                    more = false;
                }
                if (c.m_Done) return; // stopped from inside
                if (!more) { Finish(c, true); return; }

                object y = c.m_Routine.Current;
                c.m_Frame = Time.frameCount;
                if (y == null) { c.m_Wait = Coroutine.Wait.Frame; return; }
                WaitForSeconds ws = y as WaitForSeconds;
                if (ws != null) { c.m_Wait = Coroutine.Wait.Seconds; c.m_Until = Time.time + ws.m_Seconds; return; }
                if (y is WaitForEndOfFrame)
                {
                    c.m_Wait = Coroutine.Wait.EndOfFrame;
                    if (EngineHost.InEndOfFrame) c.m_Frame = Time.frameCount; else c.m_Frame = Time.frameCount - 1;
                    return;
                }
                if (y is WaitForFixedUpdate) { c.m_Wait = Coroutine.Wait.Fixed; return; }
                Coroutine child = y as Coroutine;
                if (child != null)
                {
                    if (child.m_Done) continue;
                    child.m_Waiter = c;
                    c.m_Wait = Coroutine.Wait.Child;
                    return;
                }
                IEnumerator nested = y as IEnumerator;
                if (nested != null)
                {
                    Coroutine n = new Coroutine(c.m_Owner, nested);
                    n.m_Waiter = c;
                    c.m_Wait = Coroutine.Wait.Child;
                    s_Running.Add(n);
                    Step(n); // when it ends at once it resumes c itself
                    return;
                }
                // Any yielded object with a public readable bool isDone is polled here; Unity does
                // not check arbitrary objects this way and resumes after one frame for a yielded
                // value it doesn't recognise.
                PropertyInfo isDone = IsDoneProperty(y.GetType());
                if (isDone != null)
                {
                    c.m_Wait = Coroutine.Wait.Poll;
                    c.m_PollTarget = y;
                    c.m_PollProperty = isDone;
                    return;
                }
                c.m_Wait = Coroutine.Wait.Frame;
                return;
            }
        }

        static PropertyInfo IsDoneProperty(Type t)
        {
            PropertyInfo p;
            lock (s_IsDone)
            {
                if (s_IsDone.TryGetValue(t, out p)) return p;
                p = t.GetProperty("isDone", BindingFlags.Instance | BindingFlags.Public);
                if (p != null && (p.PropertyType != typeof(bool) || !p.CanRead)) p = null;
                s_IsDone[t] = p;
            }
            return p;
        }

        static void Finish(Coroutine c, bool resumeWaiter)
        {
            c.m_Done = true;
            c.m_Wait = Coroutine.Wait.None;
            s_Running.Remove(c);
            Coroutine w = c.m_Waiter;
            c.m_Waiter = null;
            if (resumeWaiter && w != null && !w.m_Done && w.m_Wait == Coroutine.Wait.Child) Step(w);
        }

        // Resumes the coroutines whose wait is over. phase: Frame (after Update), EndOfFrame, Fixed.
        internal static void Resume(Coroutine.Wait phase)
        {
            if (s_Running.Count == 0) return;
            foreach (Coroutine c in s_Running.ToArray())
            {
                if (c.m_Done) continue;
                if (c.m_Owner.m_Destroyed) { Finish(c, false); continue; }
                bool go = false;
                switch (c.m_Wait)
                {
                    case Coroutine.Wait.Frame:
                        go = phase == Coroutine.Wait.Frame && c.m_Frame < Time.frameCount;
                        break;
                    case Coroutine.Wait.Seconds:
                        go = phase == Coroutine.Wait.Frame && c.m_Frame < Time.frameCount && Time.time >= c.m_Until;
                        break;
                    case Coroutine.Wait.EndOfFrame:
                        go = phase == Coroutine.Wait.EndOfFrame && c.m_Frame < Time.frameCount;
                        break;
                    case Coroutine.Wait.Fixed:
                        go = phase == Coroutine.Wait.Fixed;
                        break;
                    case Coroutine.Wait.Poll:
                        if (phase == Coroutine.Wait.Frame && c.m_Frame < Time.frameCount)
                        {
                            try { go = (bool)c.m_PollProperty.GetValue(c.m_PollTarget, null); }
                            catch (Exception e) { Debug.LogException(e); go = true; }
                        }
                        break;
                }
                if (go)
                {
                    c.m_PollTarget = null;
                    Step(c);
                }
            }
        }

        internal static void Stop(MonoBehaviour owner, Coroutine routine)
        {
            if (routine != null && !routine.m_Done && routine.m_Owner == (object)owner) Finish(routine, false);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in s_Running.ToArray())
                if (c.m_Owner == (object)owner) Finish(c, false);
        }

        internal static void StopAllOn(GameObject go)
        {
            foreach (Coroutine c in s_Running.ToArray())
                if (c.m_Owner.m_GameObject == (object)go) Finish(c, false);
        }

        internal static void Clear()
        {
            foreach (Coroutine c in s_Running) c.m_Done = true;
            s_Running.Clear();
        }
    }
}

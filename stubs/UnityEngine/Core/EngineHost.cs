// Stand-in for the Unity player loop (our own class, not Unity's): the start and the tests drive frames through it.
//
// Public (the start, tests):
//   Configure(dataPath, streamingAssetsPath, persistentDataPath, resourcesPath)  paths (ResourcesPath is read by engine2's Resources)
//   RunFrame(), RunFrames(n), RunUntil(cond, maxFrames)   one frame / n frames / until cond() or Application.Quit
//   QuitRequested          set by Application.Quit after OnApplicationQuit was sent
//   Reset()                destroys every object, clears loop state, time, input, invokes, coroutines (tests);
//                          then raises the event Resetting (for stand-ins outside the engine, e.g. NGUI)
//   FixedFrameTime         game time per frame when UseRealTime is false (default 1/60 s)
//   UseRealTime            time follows the wall clock (capped at Time.maximumDeltaTime per frame);
//                          with Application.targetFrameRate > 0 RunFrame then sleeps to keep that rate
//   SendApplicationPause(bool)   OnApplicationPause to every active component
//   LogToConsole           Debug output to the console (default true)
//
// One frame: time advance, Input edges; pending Starts; fixed steps (FixedUpdate, OnFixedStep, WaitForFixedUpdate
// coroutines) at Time.fixedDeltaTime; pending Starts; OnBeforeUpdate; Update; Invoke/InvokeRepeating;
// coroutines (null, WaitForSeconds, isDone polling); pending Starts; LateUpdate; OnAfterLateUpdate;
// Application.onBeforeRender; WaitForEndOfFrame coroutines; deferred Destroy (OnDisable, then OnDestroy).
//
// Internal, for engine2 (same assembly):
//   events OnBeforeUpdate, OnAfterLateUpdate, OnFixedStep (after FixedUpdate), OnReset
//   new GameObject(name, true)        a prefab (asset) GameObject:
//                                     components added to it get no messages; not in the scene (Find and
//                                     FindObjectsOfType skip it); children parented to it stay templates.
//                                     Object.Instantiate(template) copies it into the scene and runs
//                                     Awake/OnEnable in hierarchy order once the whole copy is built and placed.
//   EngineHost.MoveToScene(root)      turns a template tree into scene objects in place
//   Object.DestroyImmediate(asset, true)  destroys an asset or a template tree (Destroy refuses templates, as Unity);
//                                     Object.OnAssetDestroyed() (internal virtual) runs for non-GameObject assets
//   Object.CloneAsset(), Component.OnAfterClone() (internal virtual)   Instantiate hooks (see Cloner.cs)
//   TypeFinder.Find(name)             a UnityEngine.Object type by short or full name
//   ObjectRegistry.SceneObjects(), ObjectRegistry.FindObjectsOfType(type, includeInactive)
//   Messages.Send(go, name, arg)      SendMessage without the receiver check
//   Lifecycle messages (Awake, OnEnable, OnDisable, Start, Update, LateUpdate, FixedUpdate, OnDestroy) go to every
//   Component type that declares them (private is fine), engine2's components included; Transform excluded.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static event Action OnBeforeUpdate;
        internal static event Action OnAfterLateUpdate;
        internal static event Action OnFixedStep;
        internal static event Action OnReset;

        // Raised by Reset after every object is destroyed, for stand-ins outside this assembly (NGUI's static state).
        public static event Action Resetting;

        static readonly List<Component> s_Loop = new List<Component>();
        static readonly List<Component> s_StartQueue = new List<Component>();
        static readonly List<DestroyEntry> s_DestroyQueue = new List<DestroyEntry>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        static double s_LastWall;
        static bool s_InFrame;
        static bool s_QuitSent;
        internal static bool InEndOfFrame;
        internal static int MainThreadId = Thread.CurrentThread.ManagedThreadId;

        public static float FixedFrameTime = 1f / 60f;
        public static bool UseRealTime;
        public static bool QuitRequested { get; internal set; }
        public static bool LogToConsole = true;

        // Folder Resources.Load reads (engine2).
        public static string ResourcesPath { get; private set; }

        internal static double WallSeconds { get { return s_Clock.Elapsed.TotalSeconds; } }

        public static void Configure(string dataPath, string streamingAssetsPath, string persistentDataPath, string resourcesPath)
        {
            Application.s_DataPath = Full(dataPath);
            Application.s_StreamingAssetsPath = Full(streamingAssetsPath);
            Application.s_PersistentDataPath = Full(persistentDataPath);
            ResourcesPath = Full(resourcesPath);
            if (Application.s_PersistentDataPath != null) Directory.CreateDirectory(Application.s_PersistentDataPath);
            PlayerPrefs.Unload();
            MainThreadId = Thread.CurrentThread.ManagedThreadId;
        }

        static string Full(string p) { return string.IsNullOrEmpty(p) ? p : Path.GetFullPath(p).TrimEnd('/'); }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n && !QuitRequested; i++) RunFrame();
        }

        // Runs frames until cond() is true (checked before each frame) or the game quits; false if maxFrames ran out.
        public static bool RunUntil(Func<bool> cond, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (cond()) return true;
                if (QuitRequested) return false;
                RunFrame();
            }
            return cond();
        }

        public static void RunFrame()
        {
            if (s_InFrame) throw new InvalidOperationException("EngineHost.RunFrame called from inside a frame");
            s_InFrame = true;
            MainThreadId = Thread.CurrentThread.ManagedThreadId;
            try
            {
                Pace();
                AdvanceTime();
                Debug.FlushThreaded();
                Input.BeginFrame();
                RunStarts();
                FixedSteps();
                RunStarts();
                Raise(OnBeforeUpdate);
                CallLoop(1);
                RunInvokes();
                CoroutineRunner.Resume(Coroutine.Wait.Frame);
                RunStarts();
                CallLoop(2);
                Raise(OnAfterLateUpdate);
                Application.RaiseBeforeRender();
                InEndOfFrame = true;
                CoroutineRunner.Resume(Coroutine.Wait.EndOfFrame);
                InEndOfFrame = false;
                RunDestroys();
                s_Loop.RemoveAll(c => c.m_Destroyed);
            }
            finally
            {
                InEndOfFrame = false;
                s_InFrame = false;
            }
        }

        static void Pace()
        {
            if (!UseRealTime || Application.targetFrameRate <= 0 || Time.frameCount == 0) return;
            double wait = s_LastWall + 1.0 / Application.targetFrameRate - WallSeconds;
            if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
        }

        static void AdvanceTime()
        {
            double now = WallSeconds;
            float dt;
            if (UseRealTime)
                dt = Time.frameCount == 0 ? FixedFrameTime : Math.Min((float)(now - s_LastWall), Time.maximumDeltaTime);
            else
                dt = FixedFrameTime;
            s_LastWall = now;
            Time.Advance(dt, UseRealTime ? (float)now : -1f);
        }

        static void FixedSteps()
        {
            while (Time.s_FixedTime + Time.fixedDeltaTime <= Time.s_Time + 1e-5f)
            {
                Time.s_FixedTime += Time.fixedDeltaTime;
                Time.s_InFixedStep = true;
                try
                {
                    RunStarts();
                    CallLoop(0);
                    Raise(OnFixedStep);
                    CoroutineRunner.Resume(Coroutine.Wait.Fixed);
                }
                finally
                {
                    Time.s_InFixedStep = false;
                }
            }
        }

        internal static void Raise(Action a)
        {
            if (a == null) return;
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        // which: 0 FixedUpdate, 1 Update, 2 LateUpdate.
        static void CallLoop(int which)
        {
            foreach (Component c in s_Loop.ToArray())
            {
                if (c.m_Destroyed || !c.m_Started || !c.m_EnabledInLoop) continue;
                MessageTable t = c.MessageMethods;
                MethodInfo m = which == 0 ? t.FixedUpdate : which == 1 ? t.Update : t.LateUpdate;
                if (m != null) Invoke(c, m, null);
            }
        }

        // ---- Calling into scripts ----

        // Calls m on target; exceptions are logged (like Unity) and do not stop the loop. An IEnumerator
        // result of a MonoBehaviour's message (e.g. an IEnumerator Start) runs as a coroutine.
        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            object r;
            try
            {
                r = m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, target as Object);
                return null;
            }
            catch (Exception e)
            {
                Debug.LogException(e, target as Object);
                return null;
            }
            MonoBehaviour mb = target as MonoBehaviour;
            System.Collections.IEnumerator routine = r as System.Collections.IEnumerator;
            if (mb != null && routine != null && m.ReturnType != typeof(void) && !mb.m_Destroyed && mb.gameObject != null && mb.gameObject.IsLive)
                CoroutineRunner.Start(mb, routine);
            return r;
        }

        static void Call(Component c, MethodInfo m)
        {
            if (m != null) Invoke(c, m, null);
        }

        // ---- Components and activation ----

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (go == null || go.m_Destroyed) throw new NullReferenceException("AddComponent on a destroyed GameObject");
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform) || type.ContainsGenericParameters)
            {
                Debug.LogError("AddComponent: cannot add component of type " + (type == null ? "null" : type.FullName));
                return null;
            }
            if (type.IsDefined(typeof(DisallowMultipleComponent), true) && go.GetComponent(type) != null)
            {
                Debug.LogError("Can't add component '" + type.Name + "' to " + go.name + " because such a component is already added to the game object!");
                return null;
            }
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                Type req = rc.m_Type0;
                if (req != null && req != typeof(Transform) && go.GetComponent(req) == null) AddComponent(go, req);
            }
            Component c;
            try
            {
                c = (Component)Activator.CreateInstance(type, true);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
            Attach(go, c);
            if (go.IsLive) AwakeAndEnable(c);
            return c;
        }

        // Puts a new component on go (no messages).
        internal static void Attach(GameObject go, Component c)
        {
            c.m_GameObject = go;
            go.m_Components.Add(c);
            if (c.MessageMethods.HasLoopMethod) s_Loop.Add(c);
        }

        static void AwakeAndEnable(Component c)
        {
            if (c is Transform) return;
            MessageTable t = c.MessageMethods;
            if (!c.m_Awoken)
            {
                c.m_Awoken = true;
                Call(c, t.Awake);
            }
            if (c.m_Destroyed || !c.m_GameObject.IsLive) return;
            if (c.IsEnabledFlag && !c.m_EnabledInLoop)
            {
                c.m_EnabledInLoop = true;
                Call(c, t.OnEnable);
                QueueStart(c);
            }
        }

        static void Disable(Component c)
        {
            if (!c.m_EnabledInLoop) return;
            c.m_EnabledInLoop = false;
            Call(c, c.MessageMethods.OnDisable);
        }

        static void QueueStart(Component c)
        {
            if (c.m_Started || c.m_StartQueued) return;
            c.m_StartQueued = true;
            s_StartQueue.Add(c);
        }

        static void RunStarts()
        {
            while (s_StartQueue.Count > 0)
            {
                Component[] batch = s_StartQueue.ToArray();
                s_StartQueue.Clear();
                foreach (Component c in batch)
                {
                    c.m_StartQueued = false;
                    if (c.m_Destroyed || c.m_Started || !c.m_EnabledInLoop) continue;
                    c.m_Started = true;
                    Call(c, c.MessageMethods.Start);
                }
            }
        }

        // go's IsLive changed (SetActive, reparenting).
        internal static void ChangeActive(GameObject go, bool live)
        {
            if (live) Activate(go.transform, true);
            else Deactivate(go.transform, true);
        }

        static void Activate(Transform t, bool root)
        {
            GameObject go = t.m_GameObject;
            if (go.m_Destroyed || (!root && !go.m_ActiveSelf)) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!go.IsLive) return;
                if (!c.m_Destroyed) AwakeAndEnable(c);
            }
            foreach (Transform child in t.m_Children.ToArray())
            {
                if (!go.IsLive) return;
                Activate(child, false);
            }
        }

        static void Deactivate(Transform t, bool root)
        {
            GameObject go = t.m_GameObject;
            if (go.m_Destroyed || (!root && !go.m_ActiveSelf)) return;
            CoroutineRunner.StopAllOn(go);
            foreach (Component c in go.m_Components.ToArray())
                if (!c.m_Destroyed) Disable(c);
            foreach (Transform child in t.m_Children.ToArray())
                Deactivate(child, false);
        }

        internal static void ChangeEnabled(Behaviour b)
        {
            GameObject go = b.m_GameObject;
            if (go == null || b.m_Destroyed || !b.m_Awoken || !go.IsLive) return;
            if (b.m_Enabled && !b.m_EnabledInLoop)
            {
                b.m_EnabledInLoop = true;
                Call(b, b.MessageMethods.OnEnable);
                QueueStart(b);
            }
            else if (!b.m_Enabled)
            {
                Disable(b);
            }
        }

        // Turns an asset tree (built with new GameObject(name, true)) into scene objects; Awake/OnEnable in
        // hierarchy order if it is active. The root becomes a scene root unless it already has a scene parent.
        internal static void MoveToScene(GameObject root)
        {
            SetAssetFlag(root.transform, false);
            if (root.transform.m_Parent == null) ObjectRegistry.AddRoot(root.transform);
            if (root.IsLive) Activate(root.transform, true);
        }

        static void SetAssetFlag(Transform t, bool asset)
        {
            t.m_GameObject.m_IsAsset = asset;
            foreach (Transform c in t.m_Children) SetAssetFlag(c, asset);
        }

        // ---- Destroy ----

        sealed class DestroyEntry
        {
            public Object Target;
            public float Due;
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            float due = Time.time + Math.Max(0f, t);
            foreach (DestroyEntry e in s_DestroyQueue)
            {
                if (ReferenceEquals(e.Target, obj))
                {
                    e.Due = Math.Min(e.Due, due);
                    return;
                }
            }
            s_DestroyQueue.Add(new DestroyEntry { Target = obj, Due = due });
        }

        static void RunDestroys()
        {
            if (s_DestroyQueue.Count == 0) return;
            List<DestroyEntry> due = new List<DestroyEntry>();
            foreach (DestroyEntry e in s_DestroyQueue)
                if (e.Due <= Time.time + 1e-6f) due.Add(e);
            foreach (DestroyEntry e in due)
            {
                s_DestroyQueue.Remove(e);
                DestroyNow(e.Target);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null) { DestroyGameObject(go); return; }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform)
                {
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    return;
                }
                DestroyComponent(c);
                return;
            }
            obj.m_Destroyed = true;
            try { obj.OnAssetDestroyed(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static readonly HashSet<Object> s_Destroying = new HashSet<Object>();

        static void DestroyGameObject(GameObject go)
        {
            if (!s_Destroying.Add(go)) return;
            try
            {
                Transform t = go.transform;
                Deactivate(t, true);
                SendDestroy(t);
                Transform parent = t.m_Parent;
                if (parent != null) parent.m_Children.Remove(t);
                else ObjectRegistry.RemoveRoot(t);
                MarkDestroyed(t);
                if (parent != null) Messages.Send(parent.m_GameObject, "OnTransformChildrenChanged", null);
            }
            finally
            {
                s_Destroying.Remove(go);
            }
        }

        static void SendDestroy(Transform t)
        {
            foreach (Component c in t.m_GameObject.m_Components.ToArray())
                if (c.m_Awoken && !c.m_Destroyed) Call(c, c.MessageMethods.OnDestroy);
            foreach (Transform child in t.m_Children.ToArray())
                if (!child.m_GameObject.m_Destroyed) SendDestroy(child);
        }

        static void MarkDestroyed(Transform t)
        {
            GameObject go = t.m_GameObject;
            go.m_Destroyed = true;
            CoroutineRunner.StopAllOn(go);
            foreach (Component c in go.m_Components)
            {
                c.m_Destroyed = true;
                RemoveInvokes(c);
            }
            foreach (Transform child in t.m_Children) MarkDestroyed(child);
        }

        static void DestroyComponent(Component c)
        {
            if (!s_Destroying.Add(c)) return;
            try
            {
                Disable(c);
                if (c.m_Awoken) Call(c, c.MessageMethods.OnDestroy);
                c.m_Destroyed = true;
                if (c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null) CoroutineRunner.StopAll(mb);
                RemoveInvokes(c);
            }
            finally
            {
                s_Destroying.Remove(c);
            }
        }

        // ---- Invoke ----

        sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Name;
            public float Due;
            public float Rate;
            public bool Removed;
        }

        internal static void AddInvoke(MonoBehaviour owner, string name, float time, float rate)
        {
            s_Invokes.Add(new InvokeEntry { Owner = owner, Name = name, Due = Time.time + time, Rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string name)
        {
            foreach (InvokeEntry e in s_Invokes)
                if (e.Owner == (object)owner && (name == null || e.Name == name)) e.Removed = true;
            s_Invokes.RemoveAll(e => e.Removed);
        }

        static void RemoveInvokes(Component c)
        {
            foreach (InvokeEntry e in s_Invokes)
                if (e.Owner == (object)c) e.Removed = true;
        }

        static void RunInvokes()
        {
            if (s_Invokes.Count == 0) return;
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.Removed) continue;
                if (e.Owner.m_Destroyed) { e.Removed = true; continue; }
                if (Time.time < e.Due) continue;
                if (e.Rate > 0f) e.Due += e.Rate;
                else e.Removed = true;
                MethodInfo m = Messages.FindNoArg(e.Owner.GetType(), e.Name);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Name + " couldn't be called.");
                    e.Removed = true;
                    continue;
                }
                Invoke(e.Owner, m, null);
            }
            s_Invokes.RemoveAll(e => e.Removed);
        }

        // ---- Application messages ----

        static List<Component> ActiveComponents()
        {
            List<Component> r = new List<Component>();
            foreach (GameObject go in ObjectRegistry.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && c.m_Awoken) r.Add(c);
            }
            return r;
        }

        public static void SendApplicationPause(bool pause)
        {
            foreach (Component c in ActiveComponents())
            {
                MethodInfo m = c.MessageMethods.OnApplicationPause;
                if (m != null && !c.m_Destroyed) Messages.CallWithArg(c, m, pause);
            }
        }

        internal static void Quit()
        {
            if (!s_QuitSent)
            {
                s_QuitSent = true;
                foreach (Component c in ActiveComponents())
                {
                    MethodInfo m = c.MessageMethods.OnApplicationQuit;
                    if (m != null && !c.m_Destroyed) Invoke(c, m, null);
                }
                PlayerPrefs.Save();
            }
            QuitRequested = true;
        }

        // ---- Reset ----

        public static void Reset()
        {
            foreach (Transform t in ObjectRegistry.Roots())
                DestroyNow(t.m_GameObject);
            foreach (Object o in ObjectRegistry.Assets())
                DestroyNow(o);
            Raise(OnReset);
            Raise(Resetting);
            ObjectRegistry.Clear();
            s_Loop.Clear();
            s_StartQueue.Clear();
            s_DestroyQueue.Clear();
            s_Invokes.Clear();
            s_Destroying.Clear();
            CoroutineRunner.Clear();
            Time.ResetClock();
            Input.ResetState();
            QuitRequested = false;
            s_QuitSent = false;
            s_LastWall = WallSeconds;
            InEndOfFrame = false;
        }
    }
}

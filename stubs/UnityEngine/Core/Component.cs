// Stand-in for UnityEngine (Component, Behaviour, MonoBehaviour): component access, enabled state, coroutines, Invoke.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;
        // Loop state (see EngineHost): Awake done, OnEnable delivered (and no OnDisable since), Start done or queued.
        internal bool m_Awoken;
        internal bool m_EnabledInLoop;
        internal bool m_Started;
        internal bool m_StartQueued;
        MessageTable m_Messages;

        // The lifecycle methods of this component's type.
        internal MessageTable MessageMethods { get { return m_Messages ?? (m_Messages = MessageTable.Get(GetType())); } }

        // Called on a component made by Instantiate after its fields were copied, before Awake (engine2 resets runtime state).
        internal virtual void OnAfterClone() { }

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject != null ? m_GameObject.transform : null; } }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        // Behaviours answer their enabled flag; other components are always on.
        internal virtual bool IsEnabledFlag { get { return true; } }

        public bool CompareTag(string tag) { return m_GameObject.CompareTag(tag); }

        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
        public void BroadcastMessage(string methodName) { m_GameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { m_GameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, parameter, options); }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                EngineHost.ChangeEnabled(this);
            }
        }

        internal override bool IsEnabledFlag { get { return m_Enabled; } }

        public bool isActiveAndEnabled { get { return m_Enabled && m_GameObject != null && m_GameObject.IsLive && m_Awoken; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) { Debug.Log(message); }

        // ---- Coroutines (see Coroutines.cs) ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            return CoroutineRunner.Start(this, routine);
        }
        /// <summary>
        /// Only a Coroutine handle is accepted here; Unity's MonoBehaviour also has StopCoroutine
        /// overloads that take an IEnumerator or a method name.
        /// </summary>
        public void StopCoroutine(Coroutine routine) { CoroutineRunner.Stop(this, routine); }
        public void StopAllCoroutines() { CoroutineRunner.StopAll(this); }

        // ---- Invoke (see EngineHost) ----

        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.AddInvoke(this, methodName, time, repeatRate); }
        /// <summary>
        /// This stub has only InvokeRepeating and CancelInvoke by name; Unity's MonoBehaviour also
        /// has Invoke, IsInvoking and a parameterless CancelInvoke.
        /// </summary>
        public void CancelInvoke(string methodName) { EngineHost.CancelInvoke(this, methodName); }
    }
}

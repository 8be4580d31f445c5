// Stand-in for NGUI (EventDelegate): a code callback or a serialized target + method name, run by NGUI controls.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    // Prefab form: { "mTarget": ":SomeComponent", "mMethodName": "OnButtonClick" }.
    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;

    public bool oneShot = false;

    [NonSerialized] Callback _Callback;
    [NonSerialized] MethodInfo _Method;
    [NonSerialized] Type _MethodOwner;

    public EventDelegate()
    {
    }

    public EventDelegate(Callback call)
    {
        Set(call);
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        Set(target, methodName);
    }

    public bool isValid
    {
        get { return _Callback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); }
    }

    public void Set(Callback call)
    {
        Clear();
        _Callback = call;
        if (call != null)
        {
            // Keep the target visible like a serialized delegate when the callback is a component method.
            mTarget = call.Target as MonoBehaviour;
            mMethodName = call.Method.Name;
        }
    }

    public void Set(MonoBehaviour target, string methodName)
    {
        Clear();
        mTarget = target;
        mMethodName = methodName;
    }

    public void Clear()
    {
        mTarget = null;
        mMethodName = null;
        _Callback = null;
        _Method = null;
        _MethodOwner = null;
    }

    /// <summary>
    /// Runs the delegate. A serialized target is called by method name through reflection (private
    /// methods and base classes included); parameters, if any, get their default values.
    /// </summary>
    public bool Execute()
    {
        if (_Callback != null)
        {
            _Callback();
            return true;
        }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName))
        {
            return false;
        }
        Type type = mTarget.GetType();
        if (_Method == null || _MethodOwner != type)
        {
            _Method = FindMethod(type, mMethodName);
            _MethodOwner = type;
        }
        if (_Method == null)
        {
            Debug.LogWarning("EventDelegate: " + type.Name + " has no method " + mMethodName);
            return false;
        }
        // Each parameter gets its declared default, or else zero or null for its type. NGUI's
        // EventDelegate instead passes the parameter values serialized with the delegate.
        ParameterInfo[] ps = _Method.GetParameters();
        object[] args = null;
        if (ps.Length > 0)
        {
            args = new object[ps.Length];
            for (int i = 0; i < ps.Length; ++i)
            {
                Type pt = ps[i].ParameterType;
                args[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue : (pt.IsValueType ? Activator.CreateInstance(pt) : null);
            }
        }
        try
        {
            _Method.Invoke(mTarget, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException ?? e;
        }
        return true;
    }

    static MethodInfo FindMethod(Type type, string name)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public |
            BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        MethodInfo best = null;
        for (Type t = type; t != null && best == null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(flags))
            {
                if (m.Name != name)
                {
                    continue;
                }
                if (m.GetParameters().Length == 0)
                {
                    return m;
                }
                if (best == null)
                {
                    best = m;
                }
            }
        }
        return best;
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return !isValid;
        }
        Callback call = obj as Callback;
        if (call != null)
        {
            return _Callback != null ? _Callback.Equals(call) :
                (call.Target as MonoBehaviour == mTarget && call.Method.Name == mMethodName);
        }
        EventDelegate other = obj as EventDelegate;
        if (other != null)
        {
            if (_Callback != null || other._Callback != null)
            {
                return _Callback != null && _Callback.Equals(other._Callback);
            }
            return mTarget == other.mTarget && mMethodName == other.mMethodName;
        }
        return false;
    }

    public override int GetHashCode()
    {
        return mMethodName != null ? mMethodName.GetHashCode() : 0;
    }

    public override string ToString()
    {
        if (mTarget != null)
        {
            return mTarget.GetType().Name + "/" + mMethodName;
        }
        return _Callback != null ? "[delegate]" : "[empty]";
    }

    /// <summary>
    /// Runs every enabled delegate of the list in order; one-shot delegates are removed after running.
    /// The list may change while it runs.
    /// </summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            // Null entries are removed from the list here, while NGUI's EventDelegate.Execute
            // skips them and leaves them in place.
            if (del == null)
            {
                list.RemoveAt(i);
                continue;
            }
            del.Execute();
            if (i >= list.Count)
            {
                break;
            }
            if (list[i] != del)
            {
                continue;
            }
            if (del.oneShot)
            {
                list.RemoveAt(i);
                continue;
            }
            ++i;
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    /// <summary>
    /// Adds the callback unless the list already holds it; returns the list's delegate for it.
    /// </summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null)
        {
            return null;
        }
        foreach (EventDelegate existing in list)
        {
            if (existing != null && existing.Equals(callback))
            {
                return existing;
            }
        }
        EventDelegate del = new EventDelegate(callback);
        del.oneShot = oneShot;
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        Add(list, ev, ev != null && ev.oneShot);
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null)
        {
            return;
        }
        foreach (EventDelegate existing in list)
        {
            if (existing != null && existing.Equals(ev))
            {
                return;
            }
        }
        EventDelegate copy = new EventDelegate();
        copy.mTarget = ev.mTarget;
        copy.mMethodName = ev.mMethodName;
        copy._Callback = ev._Callback;
        copy.oneShot = oneShot;
        list.Add(copy);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
        {
            return false;
        }
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i] != null && list[i].Equals(callback))
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
}

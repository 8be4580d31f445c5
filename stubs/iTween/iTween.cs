// Stand-in for iTween: MoveTo, ValueTo, ShakePosition, Hash, Stop, Count, EaseType, LoopType.
//
// Our own code, written from the game's callers. A tween is an iTween component added to the
// target, advancing in Update by Time.deltaTime. Hash keys are read without regard to case.
//   MoveTo: "position" (Vector3 or Transform) or any of "x", "y", "z"; "islocal"; "time" (1 s)
//     or "speed" (units per second); "delay"; "easetype" (EaseType, its name or its number;
//     easeOutExpo); "looptype" (none, loop, pingPong). A new MoveTo stops the moves already on
//     the object.
//   ValueTo: "from", "to" (float, Vector2, Vector3 or Color), "time", "delay", "easetype",
//     "looptype"; "onupdate" gets the value every frame.
//   ShakePosition: "amount" (Vector3) or "x"/"y"/"z", "islocal", "time", "delay": a random offset
//     of at most amount, shrinking to nothing, then back at the start.
//   Messages are sent with SendMessage (no receiver needed): "onstart", "onupdate" and
//   "oncomplete" to "onstarttarget"/"onupdatetarget"/"oncompletetarget" (a GameObject; default
//   the tweened object) with "onstartparams"/"onupdateparams"/"oncompleteparams" (ValueTo's
//   onupdate gets the value). A looping tween never completes. Stop ends tweens without
//   "oncomplete"; Count counts the tweens still running on an object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInQuad,
        easeOutQuad,
        easeInOutQuad,
        easeInCubic,
        easeOutCubic,
        easeInOutCubic,
        easeInQuart,
        easeOutQuart,
        easeInOutQuart,
        easeInQuint,
        easeOutQuint,
        easeInOutQuint,
        easeInSine,
        easeOutSine,
        easeInOutSine,
        easeInExpo,
        easeOutExpo,
        easeInOutExpo,
        easeInCirc,
        easeOutCirc,
        easeInOutCirc,
        linear,
        spring,
        easeInBounce,
        easeOutBounce,
        easeInOutBounce,
        easeInBack,
        easeOutBack,
        easeInOutBack,
        easeInElastic,
        easeOutElastic,
        easeInOutElastic,
        punch,
    }

    public enum LoopType
    {
        none,
        loop,
        pingPong,
    }

    private enum Kind { Move, Value, Shake }

    /// <summary>
    /// The last entry, for EaseType.punch, eases as ElasticOut here; iTween gives punch its own
    /// curve.
    /// </summary>
    private static readonly Easings[] _Easings =
    {
        Easings.QuadIn, Easings.QuadOut, Easings.QuadInOut,
        Easings.CubicIn, Easings.CubicOut, Easings.CubicInOut,
        Easings.QuartIn, Easings.QuartOut, Easings.QuartInOut,
        Easings.QuintIn, Easings.QuintOut, Easings.QuintInOut,
        Easings.SineIn, Easings.SineOut, Easings.SineInOut,
        Easings.ExpoIn, Easings.ExpoOut, Easings.ExpoInOut,
        Easings.CircIn, Easings.CircOut, Easings.CircInOut,
        Easings.Linear, Easings.Spring,
        Easings.BounceIn, Easings.BounceOut, Easings.BounceInOut,
        Easings.BackIn, Easings.BackOut, Easings.BackInOut,
        Easings.ElasticIn, Easings.ElasticOut, Easings.ElasticInOut,
        Easings.ElasticOut,
    };

    /// <summary>
    /// The fixed seed makes every run shake through the same sequence of offsets; iTween draws its
    /// shake offsets from UnityEngine.Random instead.
    /// </summary>
    private static readonly System.Random _Random = new System.Random(1);

    [NonSerialized]
    private Hashtable _Args;
    private Kind _Kind;
    private bool _Stopped;
    private bool _Started;
    private float _Time;
    private float _Duration;
    private float _Delay;
    private Easings _Easing;
    private LoopType _Loop;
    private bool _IsLocal;
    private Vector3 _From;
    private Vector3 _To;
    private object _ValueFrom;
    private object _ValueTo;

    /// <summary>
    /// With an odd number of arguments, this stub silently drops the unpaired last one; iTween
    /// instead logs an error and returns null.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Move);
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Value);
    }

    public static void ShakePosition(GameObject target, Hashtable args)
    {
        Launch(target, args, Kind.Shake);
    }

    /// <summary>
    /// Ends every tween on target at once, without "oncomplete".
    /// </summary>
    public static void Stop(GameObject target)
    {
        if (target == null)
        {
            return;
        }
        foreach (iTween t in target.GetComponents<iTween>())
        {
            t.Halt();
        }
    }

    public static int Count(GameObject target)
    {
        int count = 0;
        if (target != null)
        {
            foreach (iTween t in target.GetComponents<iTween>())
            {
                if (!t._Stopped)
                {
                    count++;
                }
            }
        }
        return count;
    }

    private static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        if (target == null)
        {
            return;
        }
        Hashtable clean = new Hashtable();
        if (args != null)
        {
            foreach (DictionaryEntry e in args)
            {
                clean[e.Key.ToString().ToLowerInvariant()] = e.Value;
            }
        }
        if (kind != Kind.Value)
        {
            foreach (iTween other in target.GetComponents<iTween>())
            {
                if (other._Kind == kind)
                {
                    other.Halt();
                }
            }
        }
        iTween t = target.AddComponent<iTween>();
        t._Args = clean;
        t._Kind = kind;
        t._Delay = t.GetFloat("delay", 0f);
        t._Duration = Mathf.Max(0f, t.GetFloat("time", 1f));
        t._Easing = t.GetEase();
        t._Loop = t.GetLoop();
        t._IsLocal = t.GetBool("islocal");
        if (kind == Kind.Value)
        {
            t._ValueFrom = clean["from"];
            t._ValueTo = clean["to"];
        }
    }

    private void Halt()
    {
        _Stopped = true;
        Destroy(this);
    }

    private Vector3 CurrentPosition
    {
        get { return _IsLocal ? transform.localPosition : transform.position; }
        set
        {
            if (_IsLocal)
            {
                transform.localPosition = value;
            }
            else
            {
                transform.position = value;
            }
        }
    }

    /// <summary>
    /// Reads where the tween starts and ends; done once its delay has passed.
    /// </summary>
    private void Begin()
    {
        _Started = true;
        if (_Kind == Kind.Move)
        {
            _From = CurrentPosition;
            _To = _From;
            object position = _Args["position"];
            if (position is Transform)
            {
                position = _IsLocal ? ((Transform)position).localPosition : ((Transform)position).position;
            }
            if (position is Vector3 || position is Vector2)
            {
                _To = position is Vector3 ? (Vector3)position : (Vector3)(Vector2)position;
            }
            _To.x = GetFloat("x", _To.x);
            _To.y = GetFloat("y", _To.y);
            _To.z = GetFloat("z", _To.z);
            if (_Args.ContainsKey("speed") && !_Args.ContainsKey("time"))
            {
                float speed = GetFloat("speed", 0f);
                _Duration = speed > 0f ? Vector3.Distance(_From, _To) / speed : 0f;
            }
        }
        else if (_Kind == Kind.Shake)
        {
            _From = CurrentPosition;
            object amount = _Args["amount"];
            _To = amount is Vector3 ? (Vector3)amount : (amount is Vector2 ? (Vector3)(Vector2)amount : Vector3.zero);
            _To.x = GetFloat("x", _To.x);
            _To.y = GetFloat("y", _To.y);
            _To.z = GetFloat("z", _To.z);
        }
        Send("onstart", "onstarttarget", _Args["onstartparams"]);
    }

    void Update()
    {
        if (_Stopped)
        {
            return;
        }
        _Time += Time.deltaTime;
        if (_Time < _Delay)
        {
            return;
        }
        if (!_Started)
        {
            Begin();
            if (_Stopped)
            {
                return;
            }
        }
        float elapsed = _Time - _Delay;
        bool done = false;
        bool reverse = false;
        float ratio;
        if (_Duration <= 0f)
        {
            ratio = 1f;
            done = _Loop == LoopType.none;
        }
        else if (elapsed >= _Duration && _Loop == LoopType.none)
        {
            ratio = 1f;
            done = true;
        }
        else
        {
            int pass = (int)(elapsed / _Duration);
            ratio = (elapsed - pass * _Duration) / _Duration;
            reverse = _Loop == LoopType.pingPong && pass % 2 == 1;
        }
        Apply(reverse ? 1f - ratio : ratio, done);
        if (done)
        {
            _Stopped = true;
            Send("oncomplete", "oncompletetarget", _Args["oncompleteparams"]);
            Destroy(this);
        }
    }

    private void Apply(float ratio, bool done)
    {
        switch (_Kind)
        {
            case Kind.Move:
                CurrentPosition = Vector3.LerpUnclamped(_From, _To, _Easing.Evaluate(ratio));
                Send("onupdate", "onupdatetarget", _Args["onupdateparams"]);
                break;
            case Kind.Shake:
                if (done)
                {
                    CurrentPosition = _From;
                }
                else
                {
                    float left = 1f - ratio;
                    CurrentPosition = _From + new Vector3(RandomSigned() * _To.x, RandomSigned() * _To.y, RandomSigned() * _To.z) * left;
                }
                Send("onupdate", "onupdatetarget", _Args["onupdateparams"]);
                break;
            case Kind.Value:
                Send("onupdate", "onupdatetarget", Interpolate(_ValueFrom, _ValueTo, _Easing.Evaluate(ratio)));
                break;
        }
    }

    private static object Interpolate(object from, object to, float t)
    {
        if (to is Vector3)
        {
            return Vector3.LerpUnclamped(from is Vector3 ? (Vector3)from : Vector3.zero, (Vector3)to, t);
        }
        if (to is Vector2)
        {
            return Vector2.LerpUnclamped(from is Vector2 ? (Vector2)from : Vector2.zero, (Vector2)to, t);
        }
        if (to is Color)
        {
            return Color.LerpUnclamped(from is Color ? (Color)from : Color.clear, (Color)to, t);
        }
        // A Rect, which iTween's ValueTo also eases, lands here: Convert.ToSingle fails on it, so
        // ToFloat gives 0 for both ends and the value sent is always 0f.
        float a = ToFloat(from, 0f);
        return a + (ToFloat(to, 0f) - a) * t;
    }

    private static float RandomSigned()
    {
        return (float)(_Random.NextDouble() * 2.0 - 1.0);
    }

    private void Send(string key, string targetKey, object param)
    {
        string method = _Args[key] as string;
        if (string.IsNullOrEmpty(method))
        {
            return;
        }
        GameObject target = _Args[targetKey] as GameObject;
        if (target == null)
        {
            target = gameObject;
        }
        target.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
    }

    private static float ToFloat(object v, float def)
    {
        if (v == null)
        {
            return def;
        }
        try
        {
            return Convert.ToSingle(v, System.Globalization.CultureInfo.InvariantCulture);
        }
        catch (Exception)
        {
            return def;
        }
    }

    private float GetFloat(string key, float def)
    {
        return ToFloat(_Args[key], def);
    }

    private bool GetBool(string key)
    {
        object v = _Args[key];
        if (v is bool)
        {
            return (bool)v;
        }
        return v != null && ToFloat(v, 0f) != 0f;
    }

    private Easings GetEase()
    {
        int index = ToEnumIndex(_Args["easetype"], typeof(EaseType), (int)EaseType.easeOutExpo);
        return _Easings[index];
    }

    private LoopType GetLoop()
    {
        return (LoopType)ToEnumIndex(_Args["looptype"], typeof(LoopType), (int)LoopType.none);
    }

    private static int ToEnumIndex(object v, Type enumType, int def)
    {
        int count = Enum.GetValues(enumType).Length;
        int index = def;
        if (v is Enum)
        {
            index = Convert.ToInt32(v);
        }
        else if (v is string)
        {
            foreach (string name in Enum.GetNames(enumType))
            {
                if (string.Equals(name, (string)v, StringComparison.OrdinalIgnoreCase))
                {
                    index = (int)Enum.Parse(enumType, name);
                }
            }
        }
        else if (v != null)
        {
            index = (int)ToFloat(v, def);
        }
        return index >= 0 && index < count ? index : def;
    }
}

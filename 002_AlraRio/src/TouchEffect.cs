/*
 * Shows a tap animation and a trailing particle at the pointer, inside a UI panel that survives
 * scene loads. Start loads the tap prefab and the particle. Update feeds mouse or first-touch
 * positions to OnTouchBegan and OnTouchMove, which convert screen points into this object's local
 * space. Tap widgets come from a queue: GetSS reuses a finished one or creates a new child, and
 * each widget goes back into the queue when its play-once callback runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class TouchEffect : MonoBehaviour {

    public Camera MainCamera;

    private AssetReference _AssetRef;

    private Transform _Transform;
    /// <summary>
    /// Idle tap widgets ready for reuse. The pool grows only when every existing widget is still
    /// playing.
    /// </summary>
    private Queue<SSUIWidget> _SSQueue;
    private ParticleSystem _particleSystem;

    /// <summary>
    /// Counter used only to name new tap widgets.
    /// </summary>
    private int _SSCount = 0;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

	void Start () {
        // Cached before InitParticle runs, because InitParticle parents the particle to it.
        _Transform = transform;
        UIPanel panel = gameObject.AddComponent<UIPanel>();
        panel.MoveToUnderTopmost(0);

        GameObject prefab = Resources.Load("UISS/tap/Prefab/tap") as GameObject;
        _AssetRef = new AssetReference(prefab, string.Empty, AssetResourceType.GameObject, false);
        _AssetRef.ManualGrab();
        _SSQueue = new Queue<SSUIWidget>();

        InitParticle();
    }

    void InitParticle()
    {
        GameObject resParticle = Resources.Load<GameObject>("TouchEffect/TouchParticle");
        GameObject particle = Instantiate(resParticle);
        particle.transform.parent = _Transform;
        particle.transform.localRotation = Quaternion.identity;
        particle.transform.localScale = Vector3.one;
        _particleSystem = particle.GetComponentInChildren<ParticleSystem>();
    }

	void Update () {

        // Mouse input is checked first, and touch is read only when no mouse button is down. Only
        // the first touch's Began and Moved phases act. Emission is switched off only when there
        // is neither mouse nor touch input.
        if (Input.GetMouseButtonDown(0))
        {
            OnTouchBegan(Input.mousePosition);
        }
        else if (Input.GetMouseButton(0))
        {
            OnTouchMove(Input.mousePosition);
        }
        else if (Input.touchCount > 0)
        {
            Touch c = Input.touches[0];
            if (c.phase == TouchPhase.Began)
            {
                OnTouchBegan(c.position);
            }
            else if (c.phase == TouchPhase.Moved)
            {
                OnTouchMove(c.position);
            }
        }
        else
        {
            _particleSystem.enableEmission = false;
        }
    }

    void OnTouchBegan(Vector2 position)
    {
        // MainCamera must be assigned. The screen point is taken to world space and then into this
        // object's local space, where child widgets are placed.
        Vector3 pos = MainCamera.ScreenToWorldPoint(position);
        Vector3 localPos = _Transform.InverseTransformPoint(pos);

        SSUIWidget ss = GetSS();
        ss.transform.localPosition = localPos;
        // Played once, with a callback that returns this widget to the queue for a later tap.
        ss.PlayOnce(string.Empty, (bool isT) => {
            _SSQueue.Enqueue(ss);
        }, string.Empty, string.Empty);

        _particleSystem.enableEmission = true;
        _particleSystem.transform.localPosition = localPos;
    }

    void OnTouchMove(Vector2 position)
    {
        Vector3 pos = MainCamera.ScreenToWorldPoint(position);
        Vector3 localPos = _Transform.InverseTransformPoint(pos);
        _particleSystem.transform.localPosition = localPos;
    }

    SSUIWidget GetSS()
    {
        SSUIWidget ss;
        if (_SSQueue.Count > 0)
        {
            ss = _SSQueue.Dequeue();
        }
        else
        {
            GameObject ssGo = NGUITools.AddChild(gameObject);
            // New widgets are named SS_0, SS_1 and so on.
            ssGo.name = "SS_" + _SSCount++;
            ss = ssGo.AddComponent<SSUIWidget>();
            ss.sRenderIdOffset = (1 << 16) - 1;

            ss.SetSS(_AssetRef, string.Empty);
        }

        return ss;
    }
}

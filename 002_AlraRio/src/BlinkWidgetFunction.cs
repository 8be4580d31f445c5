using UnityEngine;

/// <summary>
/// Makes the widget T on the object blink: its alpha goes smoothly from its own value down to
/// MinAlpha and back once per Interval seconds. Removing or disabling the component puts the
/// alpha back. BlinkLabelFunction and BlinkSpriteFunction are the label and sprite kinds.
/// </summary>
public abstract class BlinkWidgetFunction<T> : MonoBehaviour where T : UIWidget
{
    public float Interval = 1.0f;
    public float MinAlpha = 0.0f;

    private T _Widget;
    private float _BaseAlpha = 1f;
    private float _Elapsed;

    void OnEnable()
    {
        _Widget = GetComponent<T>();
        if (_Widget != null)
        {
            _BaseAlpha = _Widget.alpha;
        }
        _Elapsed = 0f;
    }

    void Update()
    {
        if (_Widget == null)
        {
            return;
        }
        _Elapsed += Time.deltaTime;
        _Widget.alpha = BlinkAlpha(_Elapsed, Interval, MinAlpha, _BaseAlpha);
    }

    void OnDisable()
    {
        if (_Widget != null)
        {
            _Widget.alpha = _BaseAlpha;
        }
    }

    /// <summary>
    /// Alpha at time t: the full value at the start of each interval, minAlpha halfway through,
    /// following a cosine so the turns are soft.
    /// </summary>
    private static float BlinkAlpha(float t, float interval, float minAlpha, float maxAlpha)
    {
        if (interval <= 0f)
        {
            return maxAlpha;
        }
        float phase = (t / interval) % 1f;
        float k = 0.5f + 0.5f * Mathf.Cos(phase * Mathf.PI * 2f);
        return Mathf.Lerp(minAlpha, maxAlpha, k);
    }
}

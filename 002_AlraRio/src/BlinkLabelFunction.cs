using UnityEngine;

/// <summary>
/// Makes a label blink: its alpha goes smoothly from its own value down to MinAlpha and back once
/// per Interval seconds. Removing or disabling the component puts the alpha back.
/// </summary>
public class BlinkLabelFunction : MonoBehaviour
{
    public float Interval = 1.0f;
    public float MinAlpha = 0.0f;

    private UILabel _Label;
    private float _BaseAlpha = 1f;
    private float _Elapsed;

    void OnEnable()
    {
        _Label = GetComponent<UILabel>();
        if (_Label != null)
        {
            _BaseAlpha = _Label.alpha;
        }
        _Elapsed = 0f;
    }

    void Update()
    {
        if (_Label == null)
        {
            return;
        }
        _Elapsed += Time.deltaTime;
        _Label.alpha = BlinkAlpha(_Elapsed, Interval, MinAlpha, _BaseAlpha);
    }

    void OnDisable()
    {
        if (_Label != null)
        {
            _Label.alpha = _BaseAlpha;
        }
    }

    /// <summary>
    /// Alpha at time t: the full value at the start of each interval, minAlpha halfway through,
    /// following a cosine so the turns are soft.
    /// </summary>
    public static float BlinkAlpha(float t, float interval, float minAlpha, float maxAlpha)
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

using UnityEngine;

/// <summary>
/// Makes a sprite blink the way BlinkLabelFunction does a label: alpha from its own value down to
/// MinAlpha and back once per Interval seconds, restored when the component goes.
/// </summary>
public class BlinkSpriteFunction : MonoBehaviour
{
    public float Interval = 1.0f;
    public float MinAlpha = 0.0f;

    private UISprite _Sprite;
    private float _BaseAlpha = 1f;
    private float _Elapsed;

    void OnEnable()
    {
        _Sprite = GetComponent<UISprite>();
        if (_Sprite != null)
        {
            _BaseAlpha = _Sprite.alpha;
        }
        _Elapsed = 0f;
    }

    void Update()
    {
        if (_Sprite == null)
        {
            return;
        }
        _Elapsed += Time.deltaTime;
        _Sprite.alpha = BlinkLabelFunction.BlinkAlpha(_Elapsed, Interval, MinAlpha, _BaseAlpha);
    }

    void OnDisable()
    {
        if (_Sprite != null)
        {
            _Sprite.alpha = _BaseAlpha;
        }
    }
}

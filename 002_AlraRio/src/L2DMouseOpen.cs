using live2d;

/// <summary>
/// Scripted mouth movement: ChangeTargetValue sets how far the mouth should open, and each
/// UpdateParam moves PARAM_MOUTH_OPEN_Y part of the way there, so the mouth eases between the
/// vowels instead of jumping.
/// </summary>
public class L2DMouseOpen
{
    public const string PARAM_MOUTH_OPEN_Y = "PARAM_MOUTH_OPEN_Y";

    /// <summary>
    /// Share of the remaining distance covered per update: at 60 updates a second the mouth is
    /// within 1% of its target after about 0.15 s.
    /// </summary>
    public const float EaseRate = 0.4f;

    private readonly Live2DModelUnity _Model;
    private float _CurrentValue = 0f;
    private float _TargetValue = 0f;

    public L2DMouseOpen(Live2DModelUnity model)
    {
        _Model = model;
    }

    public float CurrentValue
    {
        get { return _CurrentValue; }
    }

    public float TargetValue
    {
        get { return _TargetValue; }
    }

    public void ChangeTargetValue(float value)
    {
        _TargetValue = value;
    }

    public void UpdateParam()
    {
        float diff = _TargetValue - _CurrentValue;
        if (diff > -0.001f && diff < 0.001f)
        {
            _CurrentValue = _TargetValue;
        }
        else
        {
            _CurrentValue += diff * EaseRate;
        }
        if (_Model != null)
        {
            _Model.setParamFloat(PARAM_MOUTH_OPEN_Y, _CurrentValue);
        }
    }
}

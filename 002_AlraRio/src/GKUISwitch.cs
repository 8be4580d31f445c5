using System;
using UnityEngine;

/// <summary>
/// An on/off switch. A click flips it and reports the new value to the handler given to
/// Initialize; setting CurrentValue from code only changes what is shown. The On and Off objects
/// are shown for their state, and the knob, when set, moves to its on or off position.
/// </summary>
public class GKUISwitch : MonoBehaviour
{
    [SerializeField]
    private GameObject OnObject;
    [SerializeField]
    private GameObject OffObject;
    [SerializeField]
    private Transform Knob;
    [SerializeField]
    private Vector3 KnobOnPosition;
    [SerializeField]
    private Vector3 KnobOffPosition;
    [SerializeField]
    private bool DefaultValue;

    private bool _Value;
    private bool _ValueSet;
    private Action<bool> _OnValueChanged;

    public bool CurrentValue
    {
        get { return _ValueSet ? _Value : DefaultValue; }
        set
        {
            _Value = value;
            _ValueSet = true;
            UpdateView();
        }
    }

    public void Initialize(Action<bool> onValueChanged)
    {
        _OnValueChanged = onValueChanged;
        UpdateView();
    }

    void Start()
    {
        UpdateView();
    }

    void OnClick()
    {
        CurrentValue = !CurrentValue;
        if (_OnValueChanged != null)
        {
            _OnValueChanged(CurrentValue);
        }
    }

    private void UpdateView()
    {
        bool value = CurrentValue;
        if (OnObject != null && OnObject.activeSelf != value)
        {
            OnObject.SetActive(value);
        }
        if (OffObject != null && OffObject.activeSelf == value)
        {
            OffObject.SetActive(!value);
        }
        if (Knob != null)
        {
            Knob.localPosition = value ? KnobOnPosition : KnobOffPosition;
        }
    }
}

using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// One button of a GKUINavigationGroup, known to the group by ID. It shows one look at a time, a
/// child object per NavigationButtonType: the disabled look while disabled, else Selected while
/// the group has it selected, else its button type (Normal unless changed). A click on an enabled
/// button calls OnClickHandler with the ID, then asks the group to select it.
/// </summary>
public class GKUINavigationButton : MonoBehaviour
{
    [Serializable]
    public class Look
    {
        public NavigationButtonType Type;
        public GameObject Target;
    }

    [SerializeField]
    private int mID;
    [SerializeField]
    private List<Look> mLooks = new List<Look>();
    [SerializeField]
    private NavigationButtonType mButtonType = NavigationButtonType.Normal;
    [SerializeField]
    private NavigationButtonType mDisabledType = NavigationButtonType.Disabled;
    [SerializeField]
    private bool mCanSelected = true;

    private bool _Enabled = true;
    private bool _Selected;
    private LuaFunction _OnClickHandler;

    public int ID
    {
        get { return mID; }
        set { mID = value; }
    }

    public LuaFunction OnClickHandler
    {
        get { return _OnClickHandler; }
        set { _OnClickHandler = value; }
    }

    public bool IsEnabled
    {
        get { return _Enabled; }
    }

    /// <summary>
    /// False makes clicks call the handler without changing the group's selection.
    /// </summary>
    public bool CanSelected
    {
        get { return mCanSelected; }
        set { mCanSelected = value; }
    }

    /// <summary>
    /// The look on show now.
    /// </summary>
    public NavigationButtonType CurrentLook
    {
        get
        {
            if (!_Enabled)
            {
                return mDisabledType;
            }
            return _Selected ? NavigationButtonType.Selected : mButtonType;
        }
    }

    public void SetEnabled(bool enabled)
    {
        _Enabled = enabled;
        UpdateLook();
    }

    public void SetSelected(bool selected)
    {
        _Selected = selected;
        UpdateLook();
    }

    public void ChangeButtonType(NavigationButtonType type)
    {
        mButtonType = type;
        UpdateLook();
    }

    public void ChangeDisabledType(NavigationButtonType type)
    {
        mDisabledType = type;
        UpdateLook();
    }

    void Start()
    {
        UpdateLook();
    }

    void OnClick()
    {
        if (!_Enabled)
        {
            return;
        }
        if (_OnClickHandler != null)
        {
            _OnClickHandler.call(mID);
        }
        GKUINavigationGroup group = NGUITools.FindInParents<GKUINavigationGroup>(gameObject);
        if (group != null)
        {
            group.OnButtonClicked(this);
        }
    }

    /// <summary>
    /// Shows the child of the current look and hides the others; with no child for that look the
    /// Normal one stands in (Hidden shows none).
    /// </summary>
    private void UpdateLook()
    {
        NavigationButtonType look = CurrentLook;
        bool found = false;
        foreach (Look l in mLooks)
        {
            if (l != null && l.Target != null && l.Type == look)
            {
                found = true;
            }
        }
        if (!found && look != NavigationButtonType.Hidden)
        {
            look = NavigationButtonType.Normal;
        }
        foreach (Look l in mLooks)
        {
            if (l == null || l.Target == null)
            {
                continue;
            }
            bool show = l.Type == look;
            if (l.Target.activeSelf != show)
            {
                l.Target.SetActive(show);
            }
        }
    }
}

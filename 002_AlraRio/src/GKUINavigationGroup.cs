using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// A set of navigation buttons of which at most one is selected, like tabs. Buttons are the ones
/// listed in the prefab, or else every GKUINavigationButton under the group. Selecting another ID
/// (by a click or by Select) marks the buttons and calls Callabck with the new ID; selecting the
/// selected one again changes nothing.
/// </summary>
public class GKUINavigationGroup : MonoBehaviour
{
    [SerializeField]
    private List<GKUINavigationButton> mButtons = new List<GKUINavigationButton>();
    // Selected at Start when not -1 and nothing was selected before.
    [SerializeField]
    private int mDefaultSelectedId = -1;

    private int _SelectedId = -1;
    private LuaFunction _Callback;

    /// <summary>
    /// Lua function called with the ID of each new selection.
    /// </summary>
    public LuaFunction Callabck
    {
        get { return _Callback; }
        set { _Callback = value; }
    }

    public List<GKUINavigationButton> GetList()
    {
        if (mButtons == null || mButtons.Count == 0)
        {
            mButtons = new List<GKUINavigationButton>(GetComponentsInChildren<GKUINavigationButton>(true));
        }
        mButtons.RemoveAll(b => b == null);
        return mButtons;
    }

    public GKUINavigationButton GetButton(int id)
    {
        foreach (GKUINavigationButton button in GetList())
        {
            if (button.ID == id)
            {
                return button;
            }
        }
        return null;
    }

    /// <summary>
    /// -1 while nothing is selected.
    /// </summary>
    public int GetSelectedId()
    {
        return _SelectedId;
    }

    /// <summary>
    /// Selects the button with the ID; an unknown ID is ignored.
    /// </summary>
    public void Select(int id)
    {
        if (id == _SelectedId || GetButton(id) == null)
        {
            return;
        }
        _SelectedId = id;
        foreach (GKUINavigationButton button in GetList())
        {
            button.SetSelected(button.ID == id);
        }
        if (_Callback != null)
        {
            _Callback.call(id);
        }
    }

    public void SetEnabled(int id, bool value)
    {
        GKUINavigationButton button = GetButton(id);
        if (button != null)
        {
            button.SetEnabled(value);
        }
    }

    public void SetVisible(int id, bool value)
    {
        GKUINavigationButton button = GetButton(id);
        if (button != null && button.gameObject.activeSelf != value)
        {
            button.gameObject.SetActive(value);
        }
    }

    public void SetCanSelected(int id, bool value)
    {
        GKUINavigationButton button = GetButton(id);
        if (button != null)
        {
            button.CanSelected = value;
        }
    }

    /// <summary>
    /// Called by a button of the group when clicked.
    /// </summary>
    public void OnButtonClicked(GKUINavigationButton button)
    {
        if (button.IsEnabled && button.CanSelected)
        {
            Select(button.ID);
        }
    }

    void Start()
    {
        if (_SelectedId == -1 && mDefaultSelectedId != -1)
        {
            Select(mDefaultSelectedId);
        }
    }
}

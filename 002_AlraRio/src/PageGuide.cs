using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Page dots for a paging scroll view: Initialize makes one copy of DotTemplate per page, in a row
/// centred on this object and Spacing apart; the dot of the current page shows its child named
/// "Selected" and the others hide theirs. The template is kept inactive and never shown itself.
/// </summary>
public class PageGuide : AbstractPageGuide
{
    public GameObject DotTemplate;
    public float Spacing = 30f;

    private readonly List<GameObject> _Dots = new List<GameObject>();
    private int _CurrentIndex = -1;

    public int PageCount
    {
        get { return _Dots.Count; }
    }

    /// <summary>
    /// -1 when there are no pages; other values are clamped to the pages.
    /// </summary>
    public override int CurrentIndex
    {
        get { return _CurrentIndex; }
        set
        {
            _CurrentIndex = _Dots.Count == 0 ? -1 : Mathf.Clamp(value, 0, _Dots.Count - 1);
            for (int i = 0; i < _Dots.Count; i++)
            {
                Transform selected = _Dots[i].transform.FindChild("Selected");
                if (selected != null)
                {
                    selected.gameObject.SetActive(i == _CurrentIndex);
                }
            }
        }
    }

    public override void Initialize(int pageCount)
    {
        foreach (var dot in _Dots)
        {
            Destroy(dot);
        }
        _Dots.Clear();

        if (DotTemplate != null)
        {
            DotTemplate.SetActive(false);
            float left = -Spacing * (pageCount - 1) / 2f;
            for (int i = 0; i < pageCount; i++)
            {
                var dot = GameKit.GameObjectUtil.CreateGameObject(DotTemplate, gameObject, true);
                dot.name = DotTemplate.name + i;
                dot.transform.localPosition = new Vector3(left + Spacing * i, 0f, 0f);
                _Dots.Add(dot);
            }
        }
        CurrentIndex = 0;
    }
}

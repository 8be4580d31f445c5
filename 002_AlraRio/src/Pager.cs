using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Brings a long item list in page by page instead of all in one frame: Setup hides the items,
/// then shows ItemsPerPage of them each frame, and calls onReady once all are shown (the list
/// then lays them out). A new Setup cancels one still running. When the pager cannot run a
/// coroutine (inactive object) everything is shown at once.
/// </summary>
public class Pager : MonoBehaviour
{
    public int ItemsPerPage = 10;

    private Coroutine _Running;
    private int _Shown;

    public void Setup(List<ScrollViewItem> items, Action onReady)
    {
        if (_Running != null)
        {
            StopCoroutine(_Running);
            _Running = null;
        }
        List<ScrollViewItem> list = items != null ? new List<ScrollViewItem>(items) : new List<ScrollViewItem>();
        _Shown = 0;
        if (!gameObject.activeInHierarchy || !enabled || ItemsPerPage <= 0 || list.Count <= ItemsPerPage)
        {
            ShowRange(list, 0, list.Count);
            if (onReady != null)
            {
                onReady();
            }
            return;
        }
        foreach (ScrollViewItem item in list)
        {
            if (item != null)
            {
                item.gameObject.SetActive(false);
            }
        }
        _Running = StartCoroutine(ShowByPage(list, onReady));
    }

    private IEnumerator ShowByPage(List<ScrollViewItem> list, Action onReady)
    {
        while (_Shown < list.Count)
        {
            ShowRange(list, _Shown, Math.Min(list.Count, _Shown + ItemsPerPage));
            if (_Shown < list.Count)
            {
                yield return null;
            }
        }
        _Running = null;
        if (onReady != null)
        {
            onReady();
        }
    }

    private void ShowRange(List<ScrollViewItem> list, int from, int to)
    {
        for (int i = from; i < to; i++)
        {
            if (list[i] != null)
            {
                list[i].gameObject.SetActive(true);
            }
        }
        _Shown = to;
    }
}

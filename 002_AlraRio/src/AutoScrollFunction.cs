using UnityEngine;

/// <summary>
/// Turns a GKUIScrollView into a carousel: every Interval seconds it pages to the next item, and
/// from the last item back to the first. A touch on the list restarts the wait. Without a
/// GKUIScrollView it scrolls the UIScrollView on this object steadily by Speed units a second.
/// Scrolling runs only while enabled through EnableAutoScroll (or AutoStart in the prefab).
/// </summary>
public class AutoScrollFunction : MonoBehaviour
{
    public float Interval = 3.0f;
    public float Speed = 30.0f;
    public bool AutoStart = false;

    private bool _Enabled;
    private float _Elapsed;
    private GameKit.GKUIScrollView _GKScrollView;
    private UIScrollView _ScrollView;

    public bool IsAutoScrolling
    {
        get { return _Enabled; }
    }

    void Start()
    {
        if (AutoStart)
        {
            EnableAutoScroll(true);
        }
    }

    public void EnableAutoScroll(bool enabled)
    {
        _Enabled = enabled;
        _Elapsed = 0f;
        _GKScrollView = GetComponent<GameKit.GKUIScrollView>();
        _ScrollView = _GKScrollView != null ? _GKScrollView.ScrollView : GetComponent<UIScrollView>();
    }

    void Update()
    {
        if (!_Enabled)
        {
            return;
        }
        if (_ScrollView != null && _ScrollView.isDragging)
        {
            _Elapsed = 0f;
            return;
        }
        if (_GKScrollView != null)
        {
            _Elapsed += Time.deltaTime;
            if (_Elapsed < Interval)
            {
                return;
            }
            _Elapsed = 0f;
            NextPage();
        }
        else if (_ScrollView != null)
        {
            float step = Speed * Time.deltaTime;
            Vector3 move = _ScrollView.movement == UIScrollView.Movement.Vertical
                ? new Vector3(0f, step, 0f) : new Vector3(-step, 0f, 0f);
            _ScrollView.MoveRelative(move);
        }
    }

    private void NextPage()
    {
        if (_GKScrollView.Items == null || _GKScrollView.Items.Count < 2)
        {
            return;
        }
        if (_GKScrollView.HasNextPage())
        {
            _GKScrollView.PagingNext();
        }
        else
        {
            _GKScrollView.MakeCenter(_GKScrollView.Items[0]);
        }
    }
}

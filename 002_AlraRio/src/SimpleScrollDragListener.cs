/*
 * Forwards NGUI press, drag, scroll and pan events on this collider's object to a SimpleScrollView
 * found in the parents of target, or of this object. While a press is held it keeps the last six
 * drag deltas, adding a zero delta on frames without OnDrag. On release with swipePaging on, the
 * averaged speed can trigger one paging step.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(BoxCollider))]
public class SimpleScrollDragListener : MonoBehaviour
{
	[HideInInspector]
	public SimpleScrollView scrollView;	

	[SerializeField]
	private bool swipePaging = false;
	
	/// <summary>
	/// Units per second, compared against the average recent delta divided by Time.deltaTime.
	/// </summary>
	private static readonly float SwipeThresholdSpeed = 300.0f;	
	
	[SerializeField, Header("Can be omitted if Scroll View is in the parents.")]
	private GameObject target;

	private bool dragging;
	/// <summary>
	/// Set by OnDrag and cleared by Update, so Update enqueues a zero delta only on frames without
	/// a drag event.
	/// </summary>
	private bool onDragCalled;
	
	private static readonly int RecentDragDeltaCount = 6;
	private Queue<Vector2> recentDragDeltas = new Queue<Vector2>();
	
	
	/// <summary>
	/// Searches once a scroll view is missing; after one is found, later calls return at once.
	/// </summary>
	private void FindScrollView()
	{
		if (scrollView != null) return;
		if (target == null) target = gameObject;

		scrollView = NGUITools.FindInParents<SimpleScrollView>(target.transform);
	}

	private void Start()
	{
		FindScrollView();
	}

	private void Update()
	{
		if (dragging)
		{
			if (onDragCalled) { onDragCalled = false; }
			else { EnqueueDelta(); }
		}
	}

	private void OnPress(bool pressed)
	{
		FindScrollView();

		dragging = pressed;
		if (scrollView == null) return;

		if (pressed)
		{
			recentDragDeltas.Clear();
			scrollView.BeginDrag();
        }
		else
		{
			scrollView.EndDrag();
			
			if (swipePaging)
			{
				DetectSwipePaging();
			}
		}
	}

	private void DetectSwipePaging()
	{
		// For example, six deltas summing to (60,0) average (10,0); at a deltaTime of 0.02 that is
		// 500 per second, above 300, so PagingLeft runs.
		Vector2 dragSpeed = GetRecentAverageDragDelta()/Time.deltaTime;
		
		if (Mathf.Abs(dragSpeed.x) > Mathf.Abs(dragSpeed.y)
			&& Mathf.Abs(dragSpeed.x) > SwipeThresholdSpeed)
		{
			if(dragSpeed.x > 0)
			{
				scrollView.PagingLeft();
			}
			else
			{
				scrollView.PagingRight();
			}
		}
		else if (Mathf.Abs(dragSpeed.y) > SwipeThresholdSpeed)
		{
			if(dragSpeed.y > 0)
			{
				scrollView.PagingDown();

			}
			else
			{
				scrollView.PagingUp();
			}
		}
	}

    private void OnDrag(Vector2 delta)
	{
		if (scrollView == null) return;

		scrollView.Drag();
		EnqueueDelta(delta);
		onDragCalled = true;
	}

	private void OnScroll(float delta)
	{
		if (scrollView == null) return;
		scrollView.Scroll(delta);
	}

	private void OnPan(Vector2 delta)
	{
		if (scrollView == null) return;
		scrollView.Drag();
	}

	/// <summary>
	/// Keeps at most six entries by dropping the oldest before adding.
	/// </summary>
	private void EnqueueDelta(Vector2 delta = new Vector2())
	{
		if (recentDragDeltas.Count >= RecentDragDeltaCount)
		{
			recentDragDeltas.Dequeue();
		}
		recentDragDeltas.Enqueue(delta);
	}

	private Vector2 GetRecentAverageDragDelta()
	{
		if (recentDragDeltas.Count == 0) return new Vector2();
		
		var sum = new Vector2();
		foreach (var delta in recentDragDeltas)
		{
			sum += delta;
		}
		return sum / recentDragDeltas.Count;
	}
}

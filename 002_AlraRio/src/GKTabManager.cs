/*
 * Runs a tab strip in which each button in TabButtonList pairs by index with the content object at
 * the same index in TabContentList. Clicks, horizontal swipes on the content, and the optional
 * Next/Prev buttons all end in Select. Select records the chosen index in DefaultSelectedIndex, so
 * that field is the shared cursor that Next and Prev step from. Start checks the two lists,
 * registers the handlers, then selects the default tab.
 */
using UnityEngine;
using System.Collections.Generic;

public class GKTabManager : MonoBehaviour {
	
	[SerializeField] private List<GameObject> TabButtonList = new List<GameObject>();
	[SerializeField] private List<GameObject> TabContentList = new List<GameObject>();
	
	[SerializeField] private Transform ButtonContainer;
	[SerializeField] private Transform ContentContainer;
	[SerializeField] private Transform TopContainer;
	
	[SerializeField] private UIButton BtnNext;
	[SerializeField] private UIButton BtnPrev;
	/// <summary>
	/// Before Start, this is the tab shown first and must be a valid index into TabButtonList;
	/// after that it always holds the currently selected tab.
	/// </summary>
	public int DefaultSelectedIndex;
	
	#region unity method
	void Start()
	{
		// Both lists must be non-empty and the same length, because Select reads TabContentList[i]
		// for every button index i.
		if(TabButtonList.Count != TabContentList.Count || TabButtonList.Count == 0)
		{
			Debug.LogError("GKTabManager Length Inconformity btn:"+ TabButtonList.Count+ "  content:"+TabContentList.Count);
			return;
		}
		RegisterEvent();
		Select( TabButtonList[DefaultSelectedIndex]);
	}
	#endregion
	
	private void RegisterEvent()
	{
		foreach(var btn in TabButtonList)
		{
			TouchEventListener.Get(btn).onClick += delegate(GameObject go, Vector2 pos ) {
				Select(go);
			};
		}
		foreach(var content in TabContentList)
		{
			var swipe = content.GetComponent<SwipeEventListener>();
			// Every content object needs a SwipeEventListener. As with SimpleScrollDragListener,
			// swiping left brings the next tab and swiping right the previous one.
			swipe.AddHorizontalEvent(
				onSwipeRight:()=>{
					Prev();
				},
				onSwipeLeft:()=>{
					Next();
				});	
		}
		// Only BtnNext is checked, so BtnPrev must also be assigned whenever BtnNext is.
		if(BtnNext != null)
		{
			EventDelegate.Add(BtnNext.onClick, Next);
			EventDelegate.Add(BtnPrev.onClick, Prev);
		}
	}
	private void Next()
	{
		// total caps the search at one full lap, so every tab is tried once. If no tab is active,
		// total reaches 0 and the selection stays as it was. Example with 4 tabs, current 3 and
		// tab 0 active: index 4 wraps to 0, and 0 is chosen.
		int total = TabButtonList.Count;
		int index = DefaultSelectedIndex+1;
		for(; total > 0; total--)
		{
			if(index >= TabButtonList.Count) index = 0;
			if(TabButtonList[index].activeSelf)
			{
				DefaultSelectedIndex = index;
				break;
			}
			index++;
		}
		if(total > 0)
		Select(TabButtonList[DefaultSelectedIndex]);
	}
	private void Prev()
	{
		int total = TabButtonList.Count;
		int index = DefaultSelectedIndex-1;
		for(; total > 0; total--)
		{
			// Going below the first tab wraps to the last one. Select then sets the final arrow
			// visibility.
			if(index < 0) index = TabButtonList.Count-1;
			if(TabButtonList[index].activeSelf)
			{
				DefaultSelectedIndex = index;
				if(BtnNext != null)
				{
					if(index==0) BtnPrev.gameObject.SetActive(false);
					else BtnNext.gameObject.SetActive(true);
				}
				break;
			}
			index--;
		}
		if(total > 0)
		Select(TabButtonList[DefaultSelectedIndex]);
	}
	private void Select(GameObject btn)
	{
		var btnIdx = TabButtonList.IndexOf(btn);
		if(btnIdx == -1) return;
		DefaultSelectedIndex = btnIdx;
		
		if(BtnNext != null)
		{
			// Prev is shown and Next hidden when there is no active tab after this one. Otherwise,
			// Next is shown and Prev hidden when there is no active tab before it. Otherwise both
			// arrows are shown.
			if(btnIdx >= TabButtonList.Count-1 || !TabButtonList[btnIdx+1].activeSelf)
			{
				BtnPrev.gameObject.SetActive(true);
				BtnNext.gameObject.SetActive(false);
			}
			else if(btnIdx == 0 || !TabButtonList[btnIdx-1].activeSelf)
			{
				BtnPrev.gameObject.SetActive(false);
				BtnNext.gameObject.SetActive(true);
			}
			else
			{
				BtnPrev.gameObject.SetActive(true);
				BtnNext.gameObject.SetActive(true);
			}
		}
		
		var len = TabButtonList.Count;
		for(int i=0 ; i<len; i++)
		{
			var b = TabButtonList[i];
			var c = TabContentList[i];
			if(i == btnIdx)  //Selected
			{
				// The selected button is moved under TopContainer and every other button goes back
				// under ButtonContainer. ParentHasChanged makes NGUI re-resolve the widget's panel
				// after the reparent.
				if( b.transform.parent != TopContainer)
				{
					b.transform.parent = TopContainer;
					
					b.GetComponent<UIRect>().ParentHasChanged();
				}
				c.SetActive(true);
			}
			else
			{
				if( b.transform.parent != ButtonContainer)
				{
					b.transform.parent = ButtonContainer;
					b.GetComponent<UIRect>().ParentHasChanged();
				}
				c.SetActive(false);
			}
		}
	}
	public void SelectByButtonId(int btnIndex)
	{
		// btnIndex must be a valid index; the list indexer throws otherwise.
		Select(TabButtonList[btnIndex]);
	}
}

/*
 * Builds and drives a scrollable tree of nodes inside an NGUI scroll view. CheckRootNode lazily
 * finds or creates a fixed child hierarchy: a "GKUICustomTreeScrollPanel" object holding the
 * UIPanel and UIScrollView, with a "GKUICustomTreeNodeRoot" root node under it. The tree links
 * itself back to that root node. Every public entry point calls CheckRootNode first, so the
 * hierarchy exists before layout runs. Update tracks the visible band in tree coordinates, where y
 * decreases downward, and the collapse and expand helpers scroll so the affected node stays in
 * view.
 */
using UnityEngine;

public class GKUICustomTree : MonoBehaviour
{
	private GKUICustomTreeNodeRoot 	_RootNode;
	private UIWidget				_UIWidget;
	private UIScrollView			_ScrollView;
	private UIPanel					_ScrollViewPanel;
    
	private float					_ViewPortStartPosInTreeY;
    /// <summary>
    /// Update overwrites this every frame, as the viewport's bottom edge in tree coordinates.
    /// </summary>
    private float					_ViewPortEndPosInTreeY = 100f;
    
	public float 			Space = 2;			// 节点的间距
	
	public float			collapseDuration = 0.2f;
	public UTweenEaseType 	collapseEaseType = UTweenEaseType.BackOut;
	
	public float			slideInDuration = 0.2f;
	public float			slideInInnerMargin = 4f;
	public UTweenEaseType	slideInEaseType = UTweenEaseType.BackOut;
	
	public float			expandDuration = 0.2f;
	public UTweenEaseType 	expandEaseType = UTweenEaseType.BackOut;
	
	public GKUICustomTreeNodeRoot RootNode
	{
		get	{ CheckRootNode() ;	return _RootNode ; }
	}
	
	public void CheckMoveUpWhenUnCollapse(GKUICustomTreeNode node)
	{
		// Only moves when most of the opened node would fall below the bottom of the viewport.
		float viewPortHeight = node.PosInTree.y - node.SelfHeight - node.RealSize.y * 0.8f;
		if (viewPortHeight >= _ViewPortEndPosInTreeY) return;

		_ScrollView.restrictWithinPanel = false;
		// The target puts the node's top at the viewport top. Example: panel y 150, start -150,
		// node y -400 gives 150 - 150 + 400 = 400, and the new start becomes -400. Restriction is
		// switched off while the spring runs and restored in onFinished, which also pulls the
		// content back within bounds.
		SpringPanel panel = SpringPanel.Begin(_ScrollViewPanel.gameObject, 
			new Vector3(0, _ScrollViewPanel.transform.localPosition.y + _ViewPortStartPosInTreeY - node.PosInTree.y, 0), 13);
		panel.onFinished = delegate() {
			_ScrollView.restrictWithinPanel = true;
			_ScrollView.RestrictWithinBounds(false);
		};
	}
	
	public void CheckMoveDownWhenCollapse(GKUICustomTreeNode node)
	{
        float startPos = this._ViewPortStartPosInTreeY;        
		// A node whose top is above the viewport top is scrolled so its top lines up with it.
		// Example: start -150 and node y -100 move the content by -50.
		if( node.PosInTree.y > startPos) {
			_ScrollView.MoveRelative(new Vector3(0.0f, _ViewPortStartPosInTreeY - node.PosInTree.y, 0.0f));
		}
	}
	
	void Start ()
	{
		CheckRootNode();
	}
	
	void Update()
	{
        // Start runs CheckRootNode before the first Update, so _ScrollView and _UIWidget are set
        // here. Example: scroll view y 150 and widget height 300 give start -150 and end -450.
        _ViewPortStartPosInTreeY = -_ScrollView.transform.localPosition.y;
        _ViewPortEndPosInTreeY = _ViewPortStartPosInTreeY - _UIWidget.height;
	}
	
	public void Reposition(bool animation)
	{
		CheckRootNode();
		
		// Running animations are stopped first so they cannot overwrite the positions set
		// immediately below.
		if(!animation) _RootNode.StopAnimate();
		
		_RootNode.SetNodePosition(animation);
	}
	
	public void RepositionWhenNodeRemoved(bool animate)
	{
		CheckRootNode();
		RootNode.PreLayout();
		_RootNode.RepositionWhenNodeRemoved(animate);
	}
	
	public void RebuildTree()
	{
		CheckRootNode();
		
		// The order matters: reset the scroll, re-collect child nodes, pre-layout, then place them
		// without animation.
		_ScrollView.ResetPosition();
		_RootNode.CollectChildren();
		RootNode.PreLayout();
		Reposition(false);
	}
	
	public void CheckRootNode()
	{
		if(_RootNode == null) {
			_UIWidget = GetComponent<UIWidget>();	
			if(_UIWidget == null)
				_UIWidget = gameObject.AddComponent<UISprite>();
			
			Transform scrollPanelTran =  gameObject.transform.FindChild("GKUICustomTreeScrollPanel");
			if(scrollPanelTran == null) scrollPanelTran = GameKit.GameObjectUtil.CreateGameObject(gameObject, "GKUICustomTreeScrollPanel").transform;
			_ScrollViewPanel = ComponentUtil.GetComponent<UIPanel>(scrollPanelTran.gameObject);
			_ScrollView = ComponentUtil.GetComponent<UIScrollView>(scrollPanelTran.gameObject);
			
			Transform rootNodeTran = scrollPanelTran.FindChild("GKUICustomTreeNodeRoot");
			if(rootNodeTran == null) {
				rootNodeTran = GameKit.GameObjectUtil.CreateGameObject(scrollPanelTran.gameObject, "GKUICustomTreeNodeRoot").transform;
			}
			_RootNode = ComponentUtil.GetComponent<GKUICustomTreeNodeRoot>(rootNodeTran.gameObject);
			_RootNode.Tree = this;
		}
	}
	
	public Vector2 GetClipPlanSize()
	{
		CheckRootNode();
		// NGUI's baseClipRegion stores the clip size in z (width) and w (height).
		return new Vector2(_ScrollViewPanel.baseClipRegion.z, _ScrollViewPanel.baseClipRegion.w);
		
	}
}

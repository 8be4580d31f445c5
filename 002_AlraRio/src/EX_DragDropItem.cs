using UnityEngine;
/// <summary>
/// NGUI DragDropItem extension.
/// If the surface's OnDragDropEnd(go, key) returns false, the item goes back to its original parent;
/// otherwise the default drop handling applies.
/// </summary>
public class EX_DragDropItem : UIDragDropItem {
	public string DataKey;
	
	/// <summary>
	/// A drop on a surface with no LuaBehaviour, or one whose OnDragDropEnd returns true, goes to
	/// the default NGUI handling.
	/// </summary>
	protected override void OnDragDropRelease (GameObject surface)
	{
		if(surface != null)
		{
			LuaBehaviour panel = surface.GetComponent<LuaBehaviour>();
			if(panel != null && !panel.OnDragDropEnd(gameObject, DataKey))
			{    			  
				// A clone has no original place, so it is destroyed instead of being sent back.
				if (cloneOnDrag)
				{
					Destroy(gameObject);
				}
				else
				{
					if (mButton != null) mButton.isEnabled = true;
					else if (mCollider != null) mCollider.enabled = true;
					mTrans.parent = mParent;
					// mParent is read back from the transform so the cached parent, grid and table
					// all match where the item is now.
					mParent = mTrans.parent;
					mGrid = NGUITools.FindInParents<UIGrid>(mParent);
					mTable = NGUITools.FindInParents<UITable>(mParent);
					
					if (mDragScrollView != null) StartCoroutine(EnableDragScrollView());
					
					NGUITools.MarkParentAsChanged(gameObject);
					
					if (mTable != null) mTable.repositionNow = true;
					if (mGrid != null) mGrid.repositionNow = true;
				}
				
				// Called here because base.OnDragDropRelease is skipped on this path.
				OnDragDropEnd();
				
				return;
			}
		}
		
		base.OnDragDropRelease(surface);
	}
}

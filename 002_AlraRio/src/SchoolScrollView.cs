/*
 * A scroll view whose content bounds are computed once, relative to its own transform, and then
 * cached. ReCalculateBuounds clears both flags and reads bounds again to rebuild the cache.
 * SetBoundsWidth and SetBoundsHeight overwrite only the x or y extents of the cached bounds, and
 * the next recalculation discards those changes.
 */
using UnityEngine;
using Uween;

public class SchoolScrollView : UIScrollView
{
	private bool mSchoolCalculateBounds = false;
	public override Bounds bounds {
		get
		{
			if (!mSchoolCalculateBounds  && !mCalculatedBounds)
			{
				mSchoolCalculateBounds = true;
				mCalculatedBounds = true;
				mTrans = transform;
				mBounds = NGUIMath.CalculateRelativeWidgetBounds(mTrans, mTrans);
			}
			return mBounds;
		}
	}
	public void ReCalculateBuounds() {
		this.mSchoolCalculateBounds = false;
		this.mCalculatedBounds = false;
		var testb = this.bounds;
	}

	public void SetBoundsWidth(float left, float right) {
		var boundsTemp = bounds;
		var temo2 = bounds.min;
		temo2.x = left;
		boundsTemp.min = temo2;
		var temo3 = bounds.max;
		temo3.x = right;
		boundsTemp.max = temo3;
		mBounds = boundsTemp;
	}

	public void SetBoundsHeight (float top, float bottom) {
		var boundsTemp = bounds;
		var temo2 = bounds.min;
		temo2.y = bottom;
		boundsTemp.min = temo2;
		var temo3 = bounds.max;
		temo3.y = top;
		boundsTemp.max = temo3;
		mBounds = boundsTemp;
	}
}

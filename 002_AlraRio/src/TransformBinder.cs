/*
 * Makes this object follow a target transform every LateUpdate. The target's world position is
 * converted into the parent's local space and then offset, with z set to 0. The scale is the
 * target's local scale plus scaleDiff, with z set to 1. The rotation is rotationDiff applied to
 * the target's local rotation. The Bind overloads default to zero offsets and an identity rotation
 * and apply the transform at once. UnBind stops following and leaves the last pose in place. The
 * object needs a parent.
 */
using UnityEngine;

public class TransformBinder : MonoBehaviour {

	public Transform target;

	public Vector2 positionDiff;
	public Vector2 scaleDiff;
	public Quaternion rotationDiff;

	public void Bind(GameObject targetGameObject) {
		Bind(targetGameObject, Vector2.zero);
	}

	public void Bind(GameObject targetGameObject, Vector2 positionDiff) {
		Bind(targetGameObject, positionDiff, Vector2.zero);
	}

	public void Bind(GameObject targetGameObject, Vector2 positionDiff, Vector2 scaleDiff) {
		Bind(targetGameObject, positionDiff, scaleDiff, Quaternion.Euler(Vector3.zero));
	}

	public void Bind(GameObject targetGameObject, Vector2 positionDiff, Vector2 scaleDiff, Quaternion rotationDiff) {
		target = targetGameObject.transform;
		this.positionDiff = positionDiff;
		this.scaleDiff = scaleDiff;
		this.rotationDiff = rotationDiff;

		UpdateTransform();
	}

	public void UnBind() {
		target = null;
	}

	void UpdateTransform() {
		if(target == null) {
			return;
		}

		Vector3 localPosition = GameKit.PositionUtil.ConvertPositionWorldToLocal(target.position, gameObject.transform.parent.gameObject);
		gameObject.transform.localPosition = new Vector3(localPosition.x + positionDiff.x, localPosition.y + positionDiff.y, 0);
		gameObject.transform.localScale = new Vector3(target.localScale.x + scaleDiff.x, target.localScale.y + scaleDiff.y, 1);
		gameObject.transform.localRotation = rotationDiff * target.localRotation;
	}

	void LateUpdate () {
		UpdateTransform();
	} 
}

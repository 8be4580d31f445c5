/*
 * Raises a BoxCollider's x and y sizes to at least 64 at Start. Each new Vector3 gets only two
 * components, so z becomes zero.
 */
using UnityEngine;

public class ColiderExpander : MonoBehaviour {

	private static readonly float minColiderLength = 64f; 

	void Start () {
		var collider = GetComponent<BoxCollider>();
		if (collider != null)
		{
			// サイズ変更
			if (collider.size.x < ColiderExpander.minColiderLength)
			{
				collider.size = new Vector3(ColiderExpander.minColiderLength, collider.size.y);
			}
			if(collider.size.y < ColiderExpander.minColiderLength)
			{
				collider.size = new Vector3(collider.size.x, ColiderExpander.minColiderLength);
			}
		}
	}
}

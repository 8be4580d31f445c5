using UnityEngine;

/// <summary>
/// Reports each collider entering this trigger to the Lua callback.
/// </summary>
public class Collider2DOnTriggerEnter : Collider2DEventBase {

	void OnTriggerEnter2D(Collider2D coll) {
		OnCallback(coll.gameObject);
	}
}

using UnityEngine;

/// <summary>
/// Reports each collider leaving this trigger to the Lua callback.
/// </summary>
public class Collider2DOnTriggerExit : Collider2DEventBase {

	void OnTriggerExit2D(Collider2D coll) {
		OnCallback(coll.gameObject);
	}
}

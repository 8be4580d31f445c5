using UnityEngine;

/// <summary>
/// Reports each collider staying inside this trigger to the Lua callback on every physics step.
/// </summary>
public class Collider2DOnTriggerStay : Collider2DEventBase {

	void OnTriggerStay2D(Collider2D coll) {
		OnCallback(coll.gameObject);
	}

}

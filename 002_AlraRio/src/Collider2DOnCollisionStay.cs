using UnityEngine;

/// <summary>
/// Reports each touching object to the Lua callback for every physics step while contact lasts.
/// </summary>
public class Collider2DOnCollisionStay : Collider2DEventBase {


	void OnCollisionStay2D(Collision2D coll) {
		OnCallback(coll.gameObject);
	}
}

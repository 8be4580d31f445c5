using UnityEngine;

/// <summary>
/// Reports each object whose collision with this one ends to the Lua callback.
/// </summary>
public class Collider2DOnCollisionExit : Collider2DEventBase {


	void OnCollisionExit2D(Collision2D coll) {
		OnCallback(coll.gameObject);
	}
}

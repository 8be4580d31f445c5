/*
 * Reports each object that starts colliding with this one to the Lua callback.
 */
using UnityEngine;

public class Collider2DOnCollisionEnter : Collider2DEventBase {


	//collision : Collider感知最初の瞬間に処理
	void OnCollisionEnter2D(Collision2D coll) {
		OnCallback(coll.gameObject);
	}
}

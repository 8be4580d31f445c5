/*
 * Makes the object pulse continuously: it scales up to 1.02 over 0.5s, then back to 1.0, and the
 * flag blocks any overlap.
 */
using UnityEngine;
using Uween;

public class MapIconEffectFunction : MonoBehaviour {
	private bool executingFlag = false;

	void Update () {
		if (this.executingFlag == true) {
			return;
		}
		this.executingFlag = true;
		TweenSXY.Add (gameObject, 0.5f, 1.02f).Then (() => {
			TweenSXY.Add (gameObject, 0.5f, 1.0f).Then(()=>this.executingFlag = false);
		});
	}
}

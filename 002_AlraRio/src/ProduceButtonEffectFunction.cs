/*
 * Makes the object pulse continuously: it scales up to 1.03 over 1s, then back to 1.0, and the
 * flag blocks any overlap.
 */
using UnityEngine;
using Uween;

public class ProduceButtonEffectFunction : MonoBehaviour {
	private bool executingFlag = false;

	void Update () {
		if (this.executingFlag == true) {
			return;
		}
		this.executingFlag = true;
		TweenSXY.Add (gameObject, 1.0f, 1.03f).Then (() => {
			TweenSXY.Add (gameObject, 1.0f, 1.0f).Then(()=>this.executingFlag = false);
		});
	}
}

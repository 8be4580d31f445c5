/*
 * Bobs the object upward in a repeating parabola with a one-second period.
 */
using System.Linq;
using UnityEngine;
using Uween;

public class TopArrowEffectFunction : MonoBehaviour {
	private float initialTime;
	private Vector3 initialPosition;
	float interval = 1.0f;
	float diff = 8.0f;

	void Awake () {
		this.initialTime = Time.time;
	}

	void Start () {
		this.initialPosition = this.transform.localPosition;
	}

	void Update () {
		float t = (Time.time - this.initialTime) / this.interval;
		float from = t - Mathf.Floor (t);
		// When from is 0, the object sits diff (8) above its starting y. When from is 0.5, it
		// returns to its starting y (4*8*0.5*-0.5 + 8 = 0).
		float addY = this.initialPosition.y + 4.0f * diff * from * (from - 1) + diff;
		this.transform.localPosition = new Vector3 (this.transform.localPosition.x, addY, this.transform.localPosition.z);
	}
}

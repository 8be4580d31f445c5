/*
 * Shakes the object's local position once with iTween when the component starts, then destroys the
 * component.
 */
using UnityEngine;
using System.Collections;

public class ShakeOnceFunction : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares amount and time, and they must be set before Start runs.
	/// </summary>
	public static Vector3 amount;
	public static float time;

	// Use this for initialization
	void Start () {
		iTween.ShakePosition(gameObject, hashTable());
	}
	
	Hashtable hashTable() {
		Hashtable hash = new Hashtable();
		hash.Add("amount", amount);
		hash.Add("time", time);
		// iTween calls complete by name.
		hash.Add("oncomplete", "complete");
		hash.Add("islocal", true);
		hash.Add("easetype", iTween.EaseType.easeInQuad);
		hash.Add("loopType", iTween.LoopType.none);
		
		return hash;
	}
	
	void complete () {
		Destroy(this);
	}
	
}

using UnityEngine;

public class BottomArrowEffectFunction : MonoBehaviour
{
	private float initialTime;
	private float interval = 1;
	private Vector3 initialPosition;
	
	// 変位量
	private float diff = 8;
	
	// Use this for initialization
	void Awake ()
	{
		initialTime = Time.time;
	}

	void Start ()
	{
		// Initialize
		initialPosition = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update ()
	{
		var x = (Time.time - initialTime) / interval;;

		// 小数部だけ取り出す
		var xMod1 = x - Mathf.Floor (x);
		// Parabola with zero offset at both ends of each one-second cycle: at xMod1 = 0.5 the term
		// adds diff, so y runs from initialPosition.y - 8 up to initialPosition.y and back.
		var y = initialPosition.y
				- 4 * diff * xMod1 * (xMod1 - 1)
				- diff;
		
		transform.localPosition = new Vector3 (transform.localPosition.x, y, transform.localPosition.z);
	}
}

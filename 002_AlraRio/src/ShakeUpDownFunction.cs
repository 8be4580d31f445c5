/*
 * Moves the object forever between its starting local y and Distance below it. Start moves down,
 * and each iTween oncomplete handler starts the opposite move, so moveDown and moveUp alternate,
 * taking DownTime and UpTime.
 */
using UnityEngine;
using System.Collections;

public class ShakeUpDownFunction : MonoBehaviour {
	[SerializeField]
	private float Distance;
	[SerializeField]
	private float UpTime;
	[SerializeField]
	private float DownTime;

	private Vector3 initialPosition;
	
	private Vector3 topPosition;
	private Vector3 bottomPosition;
	
	
	// Use this for initialization
	void Start () {
		initialPosition = gameObject.transform.localPosition;
		
		topPosition = initialPosition;
		// For example, a start y of 5 with Distance 2 gives a bottom y of 3; only y is tweened.
		bottomPosition = new Vector3(topPosition.x, topPosition.y - Distance, topPosition.z);
		
		moveDown();
	}
	
	void moveUp()
	{
		iTween.MoveTo(gameObject, moveHashTable(MoveDiretionType.Up));	
	}
	
	void moveDown()
	{
		iTween.MoveTo(gameObject, moveHashTable(MoveDiretionType.Down));	
	}
	
	Hashtable moveHashTable(MoveDiretionType type)
	{
		Hashtable hash = new Hashtable();
		
		switch(type)
		{
		case MoveDiretionType.Up:
			hash.Add("y", topPosition.y);
			hash.Add("time", UpTime);
			// The oncomplete handlers are called by name, so renaming moveUpComplete or
			// moveDownComplete ends the loop.
			hash.Add("oncomplete", "moveUpComplete");
			break;
		case MoveDiretionType.Down:
			hash.Add("y", bottomPosition.y);
			hash.Add("time", DownTime);
			hash.Add("oncomplete", "moveDownComplete");
			break;
		default:
			break;
		}
		
		hash.Add("islocal", true);
		hash.Add("easetype", iTween.EaseType.linear);
		hash.Add("loopType", iTween.LoopType.none);
		
		return hash;
	}
	
	void moveUpComplete()
	{
		moveDown();	
	}
	
	void moveDownComplete()
	{
		moveUp();
	}
	
	enum MoveDiretionType {
		Up,
		Down,
	}
}

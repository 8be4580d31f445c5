/*
 * Declares a MonoBehaviour component with no fields or methods.
 */
using UnityEngine;
using GameKit;

public class HttpDebug : MonoBehaviour {

	
}

/*
 * Empty component class; it declares no fields or methods.
 */
using UnityEngine;

public class RoomConfirmPanel : MonoBehaviour {

}

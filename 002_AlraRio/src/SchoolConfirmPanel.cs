/*
 * Empty component class with no members and no behaviour.
 */
using UnityEngine;

public class SchoolConfirmPanel : MonoBehaviour {

}

/*
 * Empty component class; no fields, methods or behaviour declared.
 */
using UnityEngine;

public class SchoolEntity : MonoBehaviour {

}

/*
 * Abstract base exposing a current index and an initializer taking a page count.
 */
using UnityEngine;

public abstract class AbstractPageGuide : MonoBehaviour
{
	public abstract int CurrentIndex { get; set; }

	public abstract void Initialize(int pageCount);
}

/*
 * Holds three public vectors, lastPos, lastScale and lastRot, each starting at 1000000000 on every
 * axis.
 */
using UnityEngine;

public class Script_SpriteStudio_GameObjectUpdateCache
{
	// OPEN・SPECIAL FUNCTION_2
    public Vector3 lastPos = new Vector3(1000000000, 1000000000, 1000000000);
    public Vector3 lastScale = new Vector3(1000000000, 1000000000, 1000000000);
    public Vector3 lastRot = new Vector3(1000000000, 1000000000, 1000000000);
}

/*
 * Base for 2D physics relays: it passes the other object's name and handle to a Lua callback.
 */
using UnityEngine;
using SLua;

public abstract class Collider2DEventBase : MonoBehaviour {

	public LuaFunction callback;
	
	protected void OnCallback(GameObject go)
	{
		if (callback != null)
		{
			callback.call(go.name,GameWindow.GetObjectHandle(go));
		}
	}
}

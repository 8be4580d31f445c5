/*
 * Fades a UISprite's alpha from 1 to 0 with iTween, then removes this component and passes the
 * GameObject to the completion callback. Both steps run in order through a TaskChainService queue.
 */
using UnityEngine;
using System;
using GameKit;
using SLua;

[RequireComponent(typeof(UISprite))]
public class FadeOutFunction : MonoBehaviour {
	UISprite sprite;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void Begin (float interval, Action<GameObject> completion) {
		if (sprite == null) {
			sprite = GetComponent<UISprite>();
		}

		var taskQueue = Service<TaskChainService>.SharedInstance.TaskQueue();

		taskQueue.Add(() => {
			iTween.ValueTo(sprite.gameObject, iTween.Hash("from", 1.0f, "to", 0.0f, "time", interval, "onupdate", "updateAlpha"));
		}, interval);

		taskQueue.Add(() => {
			// Unity's null check skips the last step if the object was destroyed during the fade.
			if (this != null) {
				Destroy(GetComponent<FadeOutFunction>());
				completion(gameObject);
			}
		}, 0);

		Service<TaskChainService>.SharedInstance.DoTaskChain(taskQueue);
	}
	
	/// <summary>
	/// iTween calls this by name through "onupdate", so renaming it stops the fade.
	/// </summary>
	void updateAlpha (float value)
	{
		sprite.alpha = value;
	}

}

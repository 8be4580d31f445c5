/// <summary>
/// 指定したゲームオブジェクトの有効・無効状態を追跡するクラス.
/// </summary>
using UnityEngine;

public class ActivationBinder : MonoBehaviour {

	private GameObject target;


	public ActivationBinder() {
	}

	public void Bind(GameObject targetGameObject)
	{
		target = targetGameObject;
		// Keeps the state in step while this object itself is inactive and Update does not run.
		Application.onBeforeRender -= Update;
		Application.onBeforeRender += Update;
	}

	void OnDestroy()
	{
		Application.onBeforeRender -= Update;
	}
	
	// Update is called once per frame
	void Update () {
		// With no bound target, or once the target is destroyed, this object hides itself and
		// stays hidden.
		if (target == null)
		{
			gameObject.SetActive(false);
		}
		else
		{
			// Mirrors activeSelf, so a target hidden only through an inactive parent still counts
			// as shown.
			gameObject.SetActive(target.activeSelf);
		}
	}
}

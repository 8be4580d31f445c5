/*
 * Gives a clicked object a short press animation: its scale shrinks to 0.95, then returns to 1. A
 * new click is ignored until that chain finishes.
 */
using UnityEngine;

/// Objectをクリックした時の挙動
public class ButtonClickEffectFunction : MonoBehaviour {
    private bool clicked;

	void Awake() {
		var button = gameObject.GetComponent<UIButton>();
		if (button != null)
		{
			button.pressed = new Color(1, 1, 1);
			button.hover = new Color(1, 1, 1);
		}
	}
	
	void OnClick ()
	{
        // Ignoring clicks while this is set stops repeated clicks from stacking tweens.
        if (!clicked)
        {
            clicked = true;

            TweenSXY.Add(gameObject, 0.05f, 0.95f).Then(() =>
                {
                    TweenSXY.Add(gameObject, 0.05f, 1).Then(() =>
                    {
                        clicked = false;
                    });
                });
        }
	}
}

/*
 * Turns press and release events from TouchEventListener into swipe callbacks. Both registration
 * methods store the press position in one shared field and compare it with the release position. A
 * horizontal swipe needs more than 50 units of x movement. A vertical swipe needs more than 50
 * units of y movement and less than 50 units of x movement.
 */
using System;
using UnityEngine;

public class SwipeEventListener : MonoBehaviour {
	Vector2 beforePressedPosition;

	public SwipeEventListener() {
		
	}

	private void OnEnable() {

	}

	public void AddHorizontalEvent(Action onSwipeLeft, Action onSwipeRight) {
		TouchEventListener listener = TouchEventListener.Get(gameObject);
		listener.onPress += delegate (GameObject _gameObject, Vector2 _position, bool pressed) {
			if(pressed) {
				beforePressedPosition = _position;
			} else {
				float diff = _position.x - beforePressedPosition.x;
				float threshold = 50.0f;

				if(threshold < Math.Abs(diff)) {
					// For example, a release 60 units to the right of the press calls
					// onSwipeRight. These callbacks must not be null.
					if(0 < diff) {
						onSwipeRight.Invoke();
					} else {
						onSwipeLeft.Invoke();
					}
				}
			}
		};
	}

	public void AddVerticalEvent(Action onSwipeUp, Action onSwipeDown) {
		TouchEventListener listener = TouchEventListener.Get(gameObject);
		listener.onPress += delegate (GameObject _gameObject, Vector2 _position, bool pressed) {
			if(pressed) {
				beforePressedPosition = _position;
			} else {
				float diff = _position.y - beforePressedPosition.y;
				float thresholdTall = 50.0f;

				float diffH = _position.x - beforePressedPosition.x;
				float thresholdWidth = 50.0f;

				if(thresholdTall < Math.Abs(diff) && Math.Abs(diffH) < thresholdWidth) {
					// A negative y difference means the finger moved down; a null callback is
					// skipped.
					if (0 > diff) {

						if(onSwipeDown != null) {
							onSwipeDown.Invoke();
						}
					} else {
						if(onSwipeUp != null) {
							onSwipeUp.Invoke();
						}
					}
				}
			}
		};
	}
}

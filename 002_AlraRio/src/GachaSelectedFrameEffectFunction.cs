/*
 * Pulses an object without end. Its scale grows to 1.02 over 0.5 and returns to 1 over 0.3. A
 * further tween to 1 acts as a pause before Update restarts the cycle.
 */
using UnityEngine;

public class GachaSelectedFrameEffectFunction : MonoBehaviour
{

	private bool executingFlag = false;

    // Update is called once per frame
    void Update()
    {
        if (executingFlag)
        {
            return;
        }

        executingFlag = true;

        TweenSXY.Add(gameObject, 0.5f, 1.02f).Then(() => 
            {
                TweenSXY.Add(gameObject, 0.3f, 1f).Then(() =>
                {
                    TweenSXY.Add(gameObject, 0.3f, 1f).Then(() =>
                    {
                        executingFlag = false;
                    });
                });
            });
    }
}

/*
 * Moves a cloud diagonally in repeated 60-unit tween legs, one leg at a time, and puts it back at
 * a fixed start point once it passes a limit. Update starts a leg only while executingFlag is
 * clear. Each leg's completion callback clears the flag again, so every leg starts where the
 * previous one ended.
 */
using UnityEngine;

public class CloudAnimationFunction : MonoBehaviour
{
	enum MovingRule {
        Big = 1,
        Small = 2
    }
	
	private bool executingFlag = false;
	
	// Set Each Cloud Prefabs
	[SerializeField]
	MovingRule movingRule = MovingRule.Big;

	private Vector2 defaultPosition1 = new Vector2(-640, 0f);
	private Vector2 defaultPosition2 = new Vector2(250f, 400f);
	
	// Update is called once per frame
	void Update ()
	{
        if (executingFlag)
        {
            return;
        }
			
		// Start
		executingFlag = true;
		float transPositionX = gameObject.transform.localPosition.x;
		float transPositionY = gameObject.transform.localPosition.y;
			
		switch (movingRule)
		{
            case MovingRule.Big:
			    
                // Each Big leg adds 570 to x and takes 270 from y. Starting from (-640, 0), the
                // first leg ends at (-70, -270) and the second at (500, -540). That is below -500,
                // so after a TweenNull of 60 the cloud returns to defaultPosition1.
                TweenXY.Add (gameObject, 60f, new Vector2(transPositionX + 570, transPositionY - 270))
                    .Then(() =>
                {
                    if (gameObject.transform.localPosition.y < -500)
                    {
                        TweenNull.Add(gameObject, 60)
                            .Then(() =>
                        {
                            gameObject.transform.localPosition = defaultPosition1;
                            executingFlag = false;
                        });
                    }
                    else
                    {
                        executingFlag = false;
                    }
                });
			break;
			case MovingRule.Small:
			    
                // Each Small leg moves by (+130, -104), and the cloud resets only when x is past
                // 650.
                TweenXY.Add(gameObject, 60f, new Vector2(transPositionX + 130, transPositionY - 104))
                  .Then(() =>
                  {
                      if (650f < gameObject.transform.localPosition.x)
                      {
                          TweenNull.Add(gameObject, 90)
                              .Then(() =>
                          {
                              gameObject.transform.localPosition = defaultPosition2;
                              executingFlag = false;
                          });
                      }
                      else
                      {
                          executingFlag = false;
                      }
                  });
			break;
		}
	}
}

using UnityEngine;

public class TestPayFail : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnGUI() { 
        if (GUI.Button(new Rect(0,0,100,100), "sssss"))
	    {
            // Sends a hand-written failure payload with an errorCode field, with no real purchase
            // involved.
            string str = @"{""errorCode"":""30010""}";
            SdkPlatformManager.instance.onPayFailure(str);
        }
    }
}

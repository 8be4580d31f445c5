/*
 * Debug MonoBehaviour for trying SDK calls by hand. Start initialises SdkPlatformManager with a
 * new SdkPlatformBridge before AppsFlyerHelper, so SDK wrappers are ready before any button is
 * pressed. OnGUI redraws every frame a grid of 200×200 buttons in two rows (y 0 and 300, x 0 to
 * 900). Each button fires a fixed call: login, photo share, notification, tracking events, or
 * logging the current platform.
 */
using UnityEngine;

public class TestFacebook : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
        SdkPlatformManager.instance.CallInit(new SdkPlatformBridge());
        AppsFlyerHelper.Instance.Init();
	}

    void OnGUI ()
    {
        if (GUI.Button(new Rect(0,0,200,200), "login")) {
            SDKUtilsWrap.Login();
        }

        if (GUI.Button(new Rect(300,0,200,200), "Share"))
	    {
            // Shares a full-screen capture, origin 0,0 to Screen.width by Screen.height, through
            // the "Main Camera" camera.
            SDKUtilsWrap.ShareWithPhoto("Main Camera", "FB",0,0,Screen.width,Screen.height,null, null);
        }

        if (GUI.Button(new Rect(600, 0, 200, 200), "客服"))
	    {
            SDKUtilsWrap.CallChangeGameUserIdForPartitionedGame("1001", "1", "1", "1", "1001", "1234");
            SDKUtilsWrap.CallJira();
        }

        if (GUI.Button(new Rect(900, 0, 200, 200), "通知"))
	    {
            // Schedules a local notification with the fixed arguments 1 and 20 and a test message.
            NotificationUtil.CreateLocalNotification(1,20,"this is a test");
        }

        if (GUI.Button(new Rect(0, 300, 200, 200), "New"))
	    {
            AppsFlyerHelper.Instance.NewUser();
        }

        if (GUI.Button(new Rect(300, 300, 200, 200), "LevelUp"))
	    {
        }

        if (GUI.Button(new Rect(600, 300, 200, 200), "Complete"))
	    {
            AppsFlyerHelper.Instance.Tutorial();
        }

        if (GUI.Button(new Rect(900, 300, 200, 200), "GetPlatform"))
	    {
            Debug.LogError(SdkPlatformManager.instance.platform);
        }
    }
}

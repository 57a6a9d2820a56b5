/*
 * Connects app pause and resume to a static Android Java class through JNI. On pause with
 * notifications enabled, AppExit passes the remaining energy time in milliseconds. On resume, and
 * once at Start, AppResume calls StopService on that class.
 */
using UnityEngine;

public class FuelPushServiceHandler : MonoBehaviour {

	public static AndroidJavaObject fuelPushServiceApi;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this.gameObject);
		AndroidJNI.AttachCurrentThread();

		GameObject.FindGameObjectWithTag("FuelServiceManager").GetComponent<FuelPushServiceHandler>().AppResume();
	}
	
	// Update is called once per frame
	void Update () {


	}


	public void AppExit(int timeToNotify){
		// A non-positive delay, such as zero remaining energy time, is replaced with -2000 before
		// it is passed to the Java side.
		if ( timeToNotify <= 0 ){
			timeToNotify = -2000;
		}
		using (AndroidJavaClass activityClassApp = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activityCurrentApp = activityClassApp.GetStatic<AndroidJavaObject>("currentActivity")) {
				AndroidJavaClass fuelPushServiceApi = new AndroidJavaClass("com.velmevo.fuelPushManager.MainActivity");
				fuelPushServiceApi.CallStatic("appExit",timeToNotify, 2880*60, string.Empty, string.Empty, string.Empty);
			}
		}
	}

	public void AppResume(){
		using (AndroidJavaClass activityClassApp = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject activityCurrentApp = activityClassApp.GetStatic<AndroidJavaObject>("currentActivity")) {
				AndroidJavaClass fuelPushServiceApi = new AndroidJavaClass("com.velmevo.fuelPushManager.MainActivity");
				fuelPushServiceApi.CallStatic("StopService");
			}
		}
	}



	void OnApplicationPause(bool pauseStatus){
		if (pauseStatus) {
            if (PreferenceManager.getNotificationStatus())
            {
                // Seconds are scaled to milliseconds, so 90.5 becomes 90500, and the cast drops
                // any fraction left over.
                AppExit((int)(EnergyManager.RemainingSeconds * 1000));
            }
		}
		else
		{
			print("OnApplicationResume");
			AppResume();
		}
		
	}
}

using UnityEngine;

public class PreferenceManager {
	// Notifications are on until the player turns them off.
	public static bool getNotificationStatus() {
		return PlayerPrefs.GetInt("NotificationStatus", 1) == 1;
	}
}

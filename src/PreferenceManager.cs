/*
 * Reports whether notifications are on, and a missing key counts as on.
 */
using UnityEngine;

public class PreferenceManager {
	public static bool getNotificationStatus() {
		return PlayerPrefs.GetInt("NotificationStatus", 1) == 1;
	}
}

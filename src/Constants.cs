/*
 * Reads the player's coins and the gun and tank unlock flags from PlayerPrefs, where only a stored
 * 1 counts as unlocked, and holds the locator tag and the selected level.
 */
using UnityEngine;

public class Constants {
	public const string T_ENV_LOCATOR = "EnvLocator";
	public static int Selected_Level;

	public static int getPlayerCoins() {
		return PlayerPrefs.GetInt("PlayerCoins");
	}

	public static bool getIsGunUnLocked(int i) {
		return PlayerPrefs.GetInt("GunUnLocked" + i) == 1;
	}

	public static bool IsTankUnlocked(int i) {
		return PlayerPrefs.GetInt("TankUnlocked" + i) == 1;
	}
}

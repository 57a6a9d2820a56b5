/*
 * Builds objects through Program's helpers, sends them messages and asserts on their fields for
 * the shop badge, track spray, environment placement and reset, and fuel push calls. All tests
 * share static state: PlayerPrefs, the stub's list of every GameObject, AndroidJavaClass.Calls and
 * the price array. So a value one test writes stays in place for the next.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests run one at a time.
public class Tests {
	// Tank 2 is bought, tank 3 costs 0 and tank 5 is not for sale.
	static BuyableTanks Shop(int coins) {
		// Index 1 is tank 3, and this overwrite of the shared array lasts for the rest of the
		// process.
		STATCONSTANTS.gunCashGoldPrice[1] = 0;
		for (int i = 2; i <= 6; i++) {
			PlayerPrefs.SetInt("TankUnlocked" + i, i == 5 ? 0 : 1);
			PlayerPrefs.SetInt("GunUnLocked" + i, i == 2 ? 1 : 0);
		}
		PlayerPrefs.SetInt("PlayerCoins", coins);
		return Program.Shop();
	}

	[Fact]
	public void ShopBadge() {
		BuyableTanks shop = Shop(0);
		Assert.False(shop.text1.gameObject.activeSelf || shop.bubble.activeSelf || shop.detail.gameObject.activeSelf);
		// Coins are raised after Start, so the recount has to come from UpdateBuyableCount alone.
		PlayerPrefs.SetInt("PlayerCoins", 5000);
		shop.UpdateBuyableCount();
		Assert.True(shop.text1.gameObject.activeSelf && shop.bubble.activeSelf && shop.detail.gameObject.activeSelf);
		Assert.Equal("1", shop.text1.text);
		Assert.Equal("You can Unlock 1 new tanks in Shop!", shop.detail.text);
		// With detail removed, a second Start is still expected to set the count without throwing.
		shop.detail = null;
		shop.gameObject.SendMessage("Start");
		Assert.Equal("1", shop.text1.text);
	}

	[Fact]
	public void TrackSpray() {
		// Levels 15 and 16 sit on either side of the expected switch from mud to snow.
		TanksEffects spray = Program.Spray(15);
		Assert.True(spray.MudSpurt[0].activeSelf && !spray.snowSpurt[0].activeSelf);
		spray = Program.Spray(16);
		Assert.True(spray.snowSpurt[0].activeSelf && !spray.MudSpurt[0].activeSelf);
	}

	[Fact]
	public void EnvironmentPlacement() {
		EnvironmentManager env = Program.Environment();
		// Start is expected to have set the shared screen name.
		Assert.Equal("Menu", SwitchScreenScript.Target);
		env.gameObject.SendMessage("OnLevelWasLoaded", 1);
		Assert.Equal(new Vector3(0, -1000, 0), env.transform.position);
		Program.Locator(new Vector3(1, 2, 3));
		env.gameObject.SendMessage("OnLevelWasLoaded", 2);
		Assert.Equal(new Vector3(1, 2, 3), env.transform.position);
	}

	[Fact]
	public void EnvironmentReset() {
		EnvironmentManager env = Program.Environment();
		HealthController building = env.TargetBuildings[0];
		bool died = false;
		building.onDeath = () => died = true;
		building.health = 10;
		// EnvNum is static, so setting it to 2 picks environment 2 for this reset.
		EnvironmentManager.EnvNum = 2;
		env.SetEnvironmentActive(true);
		// onDeath must neither throw nor run the test's lambda, so the reset has to put another
		// callback in its place.
		building.onDeath();
		Assert.False(died);
		Assert.Equal(100, building.health);
		Assert.True(env._Environment2.activeSelf && !env._Environment1.activeSelf);
		env._Environment1.SetActive(true);
		env.SetEnvironmentActive(false);
		Assert.False(env._Environment1.activeSelf || env._Environment2.activeSelf);
	}

	[Fact]
	public void FuelNotification() {
		PlayerPrefs.SetInt("NotificationStatus", 1);
		EnergyManager.RemainingSeconds = 90.5f;
		GameObject fuel = Program.FuelService();
		// 90.5 seconds shows up as 90500. The calls come from Start, the pause and the resume, in
		// that order.
		Assert.Equal(new[] { "StopService()", "appExit(90500, 172800, , , )", "StopService()" }, AndroidJavaClass.Calls);
		// Calls is static and keeps growing, so it is cleared before the next check.
		AndroidJavaClass.Calls.Clear();
		EnergyManager.RemainingSeconds = 0;
		fuel.SendMessage("OnApplicationPause", true);
		PlayerPrefs.SetInt("NotificationStatus", 0);
		// With notifications off, this second pause is expected to add no call.
		fuel.SendMessage("OnApplicationPause", true);
		Assert.Equal(new[] { "appExit(-2000, 172800, , , )" }, AndroidJavaClass.Calls);
	}
}

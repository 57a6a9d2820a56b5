// The start: does the engine's part and prints what each job did.
// Usage: dotnet run --project example -- COINS LEVEL FUEL_SECONDS
using System;
using System.Globalization;
using UnityEngine;

public class Program {
	static void Main(string[] args) {
		// Arguments are read by position (coins, level, fuel seconds), and int.Parse or
		// float.Parse throws if one is missing or not a number.
		PlayerPrefs.SetInt("PlayerCoins", int.Parse(args[0]));
		// Stores 1 under TankUnlocked2 to TankUnlocked6, which Constants.IsTankUnlocked reads as
		// unlocked, before the shop starts.
		for (int i = 2; i <= 6; i++)
			PlayerPrefs.SetInt("TankUnlocked" + i, 1);
		// InvariantCulture makes a value such as 90.5 parse with a dot under any system locale.
		EnergyManager.RemainingSeconds = float.Parse(args[2], CultureInfo.InvariantCulture);

		BuyableTanks shop = Shop();
		Console.WriteLine(shop.text1.gameObject.activeSelf ? "Badge: " + shop.text1.text + ", " + shop.detail.text : "Badge: hidden");
		TanksEffects spray = Spray(int.Parse(args[1]));
		Console.WriteLine("Spray: " + (spray.MudSpurt[0].activeSelf ? "mud" : "snow"));

		EnvironmentManager env = Environment();
		env.gameObject.SendMessage("OnLevelWasLoaded", 1);
		Vector3 a = env.transform.position;
		// Position a is read before Locator makes a tagged object and b after it, so this call
		// order is what separates the two printed cases.
		Locator(new Vector3(10, 0, 5));
		env.gameObject.SendMessage("OnLevelWasLoaded", 2);
		Vector3 b = env.transform.position;
		Console.WriteLine($"Environment: ({a.x}, {a.y}, {a.z}) with no locator, ({b.x}, {b.y}, {b.z}) at the locator");
		// Health is lowered first so the printed value shows whether SetEnvironmentActive restored
		// it.
		env.TargetBuildings[0].health = 40;
		env.SetEnvironmentActive(true);
		Console.WriteLine($"Reset: health {env.TargetBuildings[0].health}, environment 1 {env._Environment1.activeSelf}, 2 {env._Environment2.activeSelf}");

		FuelService();
		foreach (string call in AndroidJavaClass.Calls)
			Console.WriteLine("Push: " + call);
	}

	static GameObject Inactive() {
		GameObject g = new GameObject();
		g.SetActive(false);
		return g;
	}

	public static BuyableTanks Shop() {
		BuyableTanks shop = new GameObject().AddComponent<BuyableTanks>();
		shop.text1 = new GameObject().AddComponent<TextMesh>();
		shop.detail = new GameObject().AddComponent<TextMesh>();
		shop.bubble = new GameObject();
		// Fields are wired before Start is sent, because the stub runs no lifecycle methods by
		// itself.
		shop.gameObject.SendMessage("Start");
		return shop;
	}

	public static TanksEffects Spray(int level) {
		// Selected_Level is static, so it has to be set before Start and stays set for later
		// callers.
		Constants.Selected_Level = level;
		TanksEffects spray = new GameObject().AddComponent<TanksEffects>();
		spray.MudSpurt = new[] { Inactive() };
		spray.snowSpurt = new[] { Inactive() };
		spray.gameObject.SendMessage("Start");
		return spray;
	}

	public static EnvironmentManager Environment() {
		EnvironmentManager env = new GameObject().AddComponent<EnvironmentManager>();
		env.TargetBuildings = new[] { new GameObject().AddComponent<HealthController>() };
		env.TargetBuildings[0].health = 100;
		env._Environment1 = Inactive();
		env._Environment2 = Inactive();
		env.gameObject.SendMessage("Start");
		return env;
	}

	public static void Locator(Vector3 position) {
		GameObject locator = new GameObject();
		// The locator stays in the stub's list of every object for the rest of the process.
		locator.tag = Constants.T_ENV_LOCATOR;
		locator.transform.position = position;
	}

	// Launch, pause and resume.
	public static GameObject FuelService() {
		GameObject fuel = new GameObject();
		fuel.tag = "FuelServiceManager";
		fuel.AddComponent<FuelPushServiceHandler>();
		// Start, pause and resume are sent in this order, and the Android calls they make collect
		// in AndroidJavaClass.Calls.
		fuel.SendMessage("Start");
		fuel.SendMessage("OnApplicationPause", true);
		fuel.SendMessage("OnApplicationPause", false);
		return fuel;
	}
}

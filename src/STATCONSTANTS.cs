public class STATCONSTANTS {
	// Coin prices of the five shop tanks, tanks 2 to 6.
	public static int[] gunCashGoldPrice = { 1000, 2000, 3500, 5000, 8000 };
}

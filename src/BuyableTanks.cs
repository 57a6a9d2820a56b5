using UnityEngine;

public class BuyableTanks : MonoBehaviour {
	private int BuyableCount;
	public TextMesh text1;
	public TextMesh detail;
	public GameObject bubble;
	// Use this for initialization
	void Start () {
		UpdateBuyableCount();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void UpdateBuyableCount()
	{
		BuyableCount = 0;
		int playerCoins = Constants.getPlayerCoins();
		// Price slot i is paired with gun index i+2, so i=0 checks gun 2 and i=4 checks gun 6.
		int gunindex = 2;
		for (int i=0; i<5; i++)
		{
			int gunCost = STATCONSTANTS.gunCashGoldPrice[i];
			// A zero price never counts as buyable, even when the player has enough coins.
			if(gunCost <= playerCoins && gunCost != 0)
			{
				if(Constants.getIsGunUnLocked(gunindex)==false && Constants.IsTankUnlocked(gunindex))
				{
					BuyableCount++;
				}
			}
			gunindex++;
		}
		// The detail label is optional, but text1 and bubble must be assigned.
		if(detail)
		{
			detail.text = "You can Unlock " + BuyableCount + " new tanks in Shop!";
		}
		// With nothing buyable, the count badge, bubble and detail are all hidden.
		if(BuyableCount == 0)
		{
			text1.gameObject.SetActive(false);
			bubble.SetActive(false);
			if(detail)
				detail.gameObject.SetActive(false);
		}
		else
		{
			text1.text = BuyableCount.ToString();
			text1.gameObject.SetActive(true);
			bubble.SetActive(true);
			if(detail)
				detail.gameObject.SetActive(true);
		}
	}
}

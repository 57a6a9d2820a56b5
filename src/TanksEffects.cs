using UnityEngine;

public class TanksEffects : MonoBehaviour {

	public GameObject[] snowSpurt;
	public GameObject[] MudSpurt;

	// Use this for initialization
	void Start () {
	
		// Levels up to 15 get mud spray and later levels get snow; the unused set keeps its scene
		// state.
		if (Constants.Selected_Level <= 15) 
		{
			foreach(GameObject obj in MudSpurt)
			{
				obj.SetActive(true);
			}
		}
		else if (Constants.Selected_Level > 15 ) 
		{
			foreach(GameObject obj in snowSpurt)
			{
				obj.SetActive(true);
			}
		}

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}

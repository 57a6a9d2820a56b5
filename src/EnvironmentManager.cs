/*
 * Keeps one environment object alive across scene loads, records each target building's starting
 * health in Start, and restores those values whenever the environment is toggled. After each level
 * load it moves to the tagged locator, or far below the scene if there is none.
 * SetEnvironmentActive shows only the environment chosen by the static EnvNum, but hides both.
 */
using UnityEngine;

public class EnvironmentManager : MonoBehaviour {

	public GameObject _Environment1, _Environment2;
	public static int EnvNum = 1;
	public HealthController[] TargetBuildings;
	public float[] BuildingHealths;

	private void Start() {
		int c = TargetBuildings.Length;
		BuildingHealths = new float[ c ];
		c = 0;
		foreach( HealthController h in TargetBuildings ) {
			BuildingHealths[ c ] = h.health;
			c++;
		}
		GameObject.DontDestroyOnLoad( gameObject );

		SwitchScreenScript.Target = "Menu";
	}

	static System.Action rp;

	void OnLevelWasLoaded( int level ) {
		GameObject LocEnv = GameObject.FindGameObjectWithTag( Constants.T_ENV_LOCATOR );
		if( LocEnv == null ) {
			transform.position = new Vector3( 0, -1000, 0 );
		} else {
			transform.position = LocEnv.transform.position;
		}
	}

	public void refreshHealths() {
		int i = 0;
		foreach( HealthController tb in TargetBuildings ) {
			tb.health = BuildingHealths[ i ];
			// Setting onDeath to an empty delegate drops any death handlers attached since the
			// last refresh.
			tb.onDeath = delegate(){};
			i++;
		}
	}

	public void SetEnvironmentActive( bool flag ) {
		refreshHealths();
		if( flag ) {
			if( EnvNum == 1 ) {
				_Environment1.SetActive( flag );
			} else if( EnvNum == 2 ) {
				_Environment2.SetActive( flag );
			}
		} else {
			_Environment1.SetActive( flag );
			_Environment2.SetActive( flag );
		}
	}
}

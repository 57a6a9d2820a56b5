/*
 * Holds the remaining fuel seconds as one static value that any script can read.
 */
using UnityEngine;

public class EnergyManager : MonoBehaviour {
	public static float RemainingSeconds;
}

/*
 * Holds a health value and a death callback that other scripts set and call.
 */
using UnityEngine;

public class HealthController : MonoBehaviour {
	public float health;
	public System.Action onDeath;
}

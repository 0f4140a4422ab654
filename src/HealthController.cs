using UnityEngine;

/// <summary>
/// The player's health. The static healthcontroller is set in Awake, because the player can be
/// hidden before its first Start; CurrentHP is full when the run starts.
/// </summary>
public class HealthController : MonoBehaviour {
	public static HealthController healthcontroller;
	public int CurrentHP = 100;

	void Awake () {
		healthcontroller = this;
	}
}

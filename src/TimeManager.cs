using UnityEngine;

/// <summary>
/// The level's clock: the seconds left, counted down to 0.
/// </summary>
public class TimeManager : MonoBehaviour {

	public float countingTime;

	void Update () {
		countingTime -= Time.deltaTime;
		if (countingTime < 0) {
			countingTime = 0;
		}
	}

	// Called by LevelLoader when the player reaches the flag.
	public void ZerotTime () {
		countingTime = 0;
	}
}

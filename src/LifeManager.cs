using UnityEngine;

/// <summary>
/// The player's lives. LevelManager sends the player to gameOver when none are left.
/// </summary>
public class LifeManager : MonoBehaviour {

	public int lifeCounter;

	void Start () {
		lifeCounter = PlayerPrefs.GetInt ("PlayerCurrentLives");
	}
}

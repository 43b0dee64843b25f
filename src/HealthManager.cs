using UnityEngine;

/// <summary>
/// The player's health, saved under the keys that NewGameButton sets.
/// </summary>
public class HealthManager : MonoBehaviour {

	// The player was hurt by the level's border; LevelManager skips the death particle then.
	public static bool hirtedByBorder;

	public LifeManager lifeSystem;

	public int playerHealth;
	public int maxPlayerHealth;

	void Start () {
		lifeSystem = FindObjectOfType<LifeManager> ();
		playerHealth = PlayerPrefs.GetInt ("PlayerCurrentHealth");
		maxPlayerHealth = PlayerPrefs.GetInt ("PlayerMaxHealth");
	}

	public void FullHealth () {
		playerHealth = maxPlayerHealth;
		PlayerPrefs.SetInt ("PlayerCurrentHealth", playerHealth);
	}
}

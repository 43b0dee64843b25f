using UnityEngine;
using UnityEngine.UI;

/**
 * Script that controls the counting of points obtained by the player.
 * It works statically by allowing us to acces the Addpoints method in any part
 */
public class ScoreManager : MonoBehaviour {

	// Static variables that controls the score of the player and the High score. These are static because
	// they can be used and called from diferent scripts.
	public static int score;
	public static int highScore;

	// UI text field
	Text text;

	// Use this for initialization
	void Start () 
	{
		// Grabs the text component in order to set it and display the score in the level
		text = GetComponent<Text> ();

		// Gets the current player score
		score = PlayerPrefs.GetInt("CurrentPlayerScore");
	}

	// Update is called once per frame
	void Update () 
	{
		// Prevents the score from being negative
		if (score < 0)
		{
			// The score can go below zero between frames; this clamp only fixes it when Update
			// runs.
			score = 0;
		}

		// Sets the UI text
		text.text = "SCORE " + score;
	}

	/**
	 * Method that, when called, adds points by displaying them, adds them to the score
	 * and also calls the method stated below to set the high score if needed.
	 */
	public static void AddPoints(int pointsToAdd, Transform pos, bool showText)
	{
		/*
		 * This method can also be called from the spawnPower script, and since this one doesn't need
		 * show the points obtained by the player in a text, the logic to display the text
		 * is turned off when called from there
		 */
		if (showText)
		{
			// pos is used only here, so it may be null when showText is false.
			TextPopUp.SpawnText (string.Empty + pointsToAdd, pos.position);
		}

		score += pointsToAdd;
		// Saved at once so the score carries over between scenes, since Start loads it back.
		PlayerPrefs.SetInt ("CurrentPlayerScore", score);

		SetHiScore ();
	}

	/**
	 * Resets the counter to zero. Called when the player dies in the Player script
	 */
	public static void Reset()
	{
		score = 0; 
		PlayerPrefs.SetInt ("CurrentPlayerScore", score);
	}

	/**
	 * Method that called after the points are succesfully added to the player
	 * sets the new High Score, but only if the score is higher than the last one.
	 * This method also saves this new High Score
	 */
	public static void SetHiScore()
	{
		// Do this step just in case something weird happens, let's get the current PlayerPrefs score
		// and set it to the static variable
		score = PlayerPrefs.GetInt ("CurrentPlayerScore");
		// Reads the high score again from PlayerPrefs each time, so the static value always
		// matches the saved one.
		highScore = PlayerPrefs.GetInt ("HighScore");

		if (score > highScore)
		{
			PlayerPrefs.SetInt ("HighScore", score);
			highScore = score;
			// Saving to disk happens only when a new high score is set; the current score is
			// written but not saved by this method.
			PlayerPrefs.Save ();
		}
	}
}

/*
 * Music mute toggle: a click flips the LevelMusic pref, which LevelManager reads at level start,
 * and Update rereads it every frame to mute the MainMusic source when present and swap this sprite
 * using the ButtonOnClick sprites on MuteMusicLevel.
 */
using UnityEngine;

public class MuteSpecificAudio : MonoBehaviour
{
	GameObject mainMusic;

	public bool M_Mute;

	int muteValue;

	bool muted;

	// Use this for initialization
	void Start()
	{
		// Looked up once; if no MainMusic object exists here, only the sprite changes.
		mainMusic = GameObject.Find("MainMusic");
	}

	// Update is called once per frame
	void Update()
	{
		CheckThatSound();
	}

	void OnMouseDown()
	{
		M_Mute = !M_Mute;
		if (M_Mute)
		{
			PlayerPrefs.SetInt("LevelMusic", 1);
		}
		else
		{
			PlayerPrefs.SetInt("LevelMusic", 0);
		}
	}

	public bool LevelMusicStatus()
	{
		muteValue = PlayerPrefs.GetInt("LevelMusic");

		if (muteValue == 1)
		{
			muted = true;
		}
		else
		{
			muted = false;
		}
		return muted;
	}

	void CheckThatSound()
	{
		GameObject muteButton = GameObject.Find("MuteMusicLevel");
		ButtonOnClick theButton = muteButton.GetComponent<ButtonOnClick>();
		SpriteRenderer theSprite = this.gameObject.GetComponent<SpriteRenderer>();

		M_Mute = LevelMusicStatus();

		// Muted shows buttonUp and unmuted shows buttonDown, the same mapping as MuteSounds.
		if (M_Mute)
		{
			if (mainMusic)
			{
				mainMusic.GetComponent<AudioSource>().mute = true;
			}
			theSprite.sprite = theButton.buttonUp;
		}
		else
		{
			if (mainMusic)
			{
				mainMusic.GetComponent<AudioSource>().mute = false;
			}
			theSprite.sprite = theButton.buttonDown;
		}
	}
}

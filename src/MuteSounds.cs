/*
 * Mute-all toggle: a click flips the MuteSounds pref, and Update rereads that pref every frame to
 * set the global listener volume and swap this object's sprite using the sprites of the
 * ButtonOnClick on MutAllSounds.
 */
using UnityEngine;

public class MuteSounds : MonoBehaviour
{
	public bool M_Mute;

	public Sprite buttonDown;

	public Sprite buttonUp;

	public AudioSource ClickSound;

	int muteValue;

	bool muted;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		CheckThatSound();
	}

	void OnMouseDown()
	{
		// M_Mute is overwritten from the pref on every Update, so only the value written to the
		// pref lasts.
		M_Mute = !M_Mute;
		if (M_Mute)
		{
			PlayerPrefs.SetInt("MuteSounds", 1);
		}
		else
		{
			PlayerPrefs.SetInt("MuteSounds", 0);
		}
	}

	public bool SoundsStatus()
	{
		muteValue = PlayerPrefs.GetInt("MuteSounds");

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
		GameObject muteButton = GameObject.Find("MutAllSounds");
		ButtonOnClick theButton = muteButton.GetComponent<ButtonOnClick>();
		SpriteRenderer theSprite = this.gameObject.GetComponent<SpriteRenderer>();

		M_Mute = SoundsStatus();

		if (M_Mute)
		{
			AudioListener.volume = 0;
			theSprite.sprite = theButton.buttonUp;
		}
		else
		{
			AudioListener.volume = 1;
			theSprite.sprite = theButton.buttonDown;
		}
	}
}

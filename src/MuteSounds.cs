using UnityEngine;

public class MuteSounds : MonoBehaviour
{
	public bool M_Mute;

	public Sprite buttonDown;

	public Sprite buttonUp;

	public AudioSource ClickSound;

	int levelm;

	bool levelm2;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Re-reads the pref every frame, so volume and sprite follow "MuteSounds" wherever it is
		// changed.
		CheckThatSound();
	}

	void OnMouseDown()
	{
		// Only the pref matters. M_Mute is overwritten from PlayerPrefs on the next frame.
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
		levelm = PlayerPrefs.GetInt("MuteSounds");

		if (levelm == 1)
		{
			levelm2 = true;
		}
		else
		{
			levelm2 = false;
		}
		return levelm2;
	}

	void CheckThatSound()
	{
		GameObject levelController = GameObject.Find("MutAllSounds");
		ButtonOnClick theAd = levelController.GetComponent<ButtonOnClick>();
		SpriteRenderer theSprite = this.gameObject.GetComponent<SpriteRenderer>();

		M_Mute = SoundsStatus();

		if (M_Mute)
		{
			// AudioListener.volume 0 silences all audio, not just one source.
			AudioListener.volume = 0;
			theSprite.sprite = theAd.buttonUp;
		}
		else
		{
			AudioListener.volume = 1;
			theSprite.sprite = theAd.buttonDown;
		}
	}
}

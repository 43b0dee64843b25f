using UnityEngine;

public class MuteSpecificAudio : MonoBehaviour
{
	GameObject steveGameObject;

	public bool M_Mute;

	int levelm;

	bool levelm2;

	// Use this for initialization
	void Start()
	{
		// Looked up once. LevelManager destroys MainMusic when a level starts.
		steveGameObject = GameObject.Find("MainMusic");
	}

	// Update is called once per frame
	void Update()
	{
		// Runs every frame so the music and button follow the stored pref.
		CheckThatSound();
	}

	void OnMouseDown()
	{
		M_Mute = !M_Mute;
		if (M_Mute)
		{
			// Same "LevelMusic" key LevelManager reads: 1 mutes music.
			PlayerPrefs.SetInt("LevelMusic", 1);
		}
		else
		{
			PlayerPrefs.SetInt("LevelMusic", 0);
		}
	}

	public bool LevelMusicStatus()
	{
		levelm = PlayerPrefs.GetInt("LevelMusic");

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
		GameObject levelController = GameObject.Find("MuteMusicLevel");
		ButtonOnClick theAd = levelController.GetComponent<ButtonOnClick>();
		SpriteRenderer theSprite = this.gameObject.GetComponent<SpriteRenderer>();

		M_Mute = LevelMusicStatus();

		// Mutes only the MainMusic AudioSource, leaving other sounds and global volume as they
		// are.
		if (M_Mute)
		{
			if (steveGameObject)
			{
				AudioSource steveAudio = steveGameObject.GetComponent<AudioSource>();
				steveAudio.GetComponent<AudioSource>().mute = true;
			}
			theSprite.sprite = theAd.buttonUp;
		}
		else
		{
			if (steveGameObject)
			{
				AudioSource steveAudio = steveGameObject.GetComponent<AudioSource>();
				steveAudio.GetComponent<AudioSource>().mute = false;
			}
			theSprite.sprite = theAd.buttonDown;
		}
	}
}

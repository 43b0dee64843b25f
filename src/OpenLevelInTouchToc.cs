using UnityEngine;
using System.Collections;

/*
 * Opens the second level of a game.
 * In touch to come I chose to make the touch to come screen the second level,
 * therefore the level needs to be opened right at the beginning
 */
public class OpenLevelInTouchToc : MonoBehaviour {

	// Clase privada porque no deseo que sea modificada inadvertidamente
	private string levelToOpen;

	public string levelToOpen2;
	public LoadingScreen loadingScreen;
	public AudioSource mainMenuMusic;

	private GoogleMobileAdsDemoScript AdmobObject;


	/// <summary>
	/// Starts fading the menu music right away, so the fade runs while the rest of this setup
	/// happens.
	/// </summary>
	void Start () {
		StartCoroutine (fadeOut ());
		AdmobObject = FindObjectOfType<GoogleMobileAdsDemoScript> ();



		// Shows the banner only when it has loaded and is not already shown.
		if (AdmobObject.isBannerLoaded && !AdmobObject.bannerShown) {
			AdmobObject.bannerView.Show ();
		}
		levelToOpen = PlayerPrefs.GetString ("levelToOpen");
		loadingScreen = FindObjectOfType<LoadingScreen> ();
	}

	// Update is called once per frame
	void Update () {
		escapeButton();
	}

	public void escapeButton(){
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Initiate.Fade (levelToOpen2, Color.black, 1.0f);
			Debug.LogError ("a8");
		}
	}

	void callThisMethodWhenAdOpened(){
	}

	public void gotoPlayLevel(){

		// Alternates on each call: one call requests an interstitial and sets the flag to 1, the
		// next shows it and sets it back to 0.
		if (PlayerPrefs.GetInt ("ad_showed") != 1) {
			AdmobObject.RequestInterstitial ();
			print ("ShowInterstitial//////////////////////////////////////////////////////////////");
			PlayerPrefs.SetInt ("ad_showed", 1);
		} else {
			PlayerPrefs.SetInt ("ad_showed", 0);
			AdmobObject.ShowInterstitial ();
		}


		// Reads the level name again at the moment of loading, so a value saved after Start is
		// still used.
		levelToOpen = PlayerPrefs.GetString ("levelToOpen");

		Debug.LogError ("a9");
		loadingScreen.GotoLevel (levelToOpen);
	}

	IEnumerator fadeOut(){
		// This is an assignment, not a comparison; the loop runs only when a MainMusic object with
		// an AudioSource is found.
		GameObject mainMusic = GameObject.Find ("MainMusic");
		if (mainMusic && (mainMenuMusic = mainMusic.GetComponent<AudioSource> ())) {
			while (mainMenuMusic.volume > 0) {
				// Lowers volume by one unit per second, so from full volume the fade takes about
				// one second.
				mainMenuMusic.volume -= Time.deltaTime;
				yield return new WaitForSeconds (0f);
			}
		}
	}

}

using UnityEngine;
using UnityEngine.SceneManagement;

/*
 * Controls the pausing systme of the game.
 * Due to the way I developed it, the PauseMenu component gets
 * attached to an empty that is also using the Main Music
 * component.
 */
public class PauseMenu : MonoBehaviour {

	// Main menu that's going to open
	public string mainMenu;
	// Determines when the game is paused and when not
	public bool isPaused;

	public GameObject pauseMenuCanvas;

	private Animator anim;

	public AudioSource levelMusic;
	public AudioSource PauseSound;
	public AudioSource resumeSound;

	public LoadingScreen loadingScreen;



	void Start () 
	{
		anim = GetComponent<Animator> ();

		// These objects are found by their exact names, so renaming them in the scene breaks the
		// lookup.
		pauseMenuCanvas = GameObject.Find ("Pause Canvas");
		levelMusic = GameObject.Find ("LevelMusic").GetComponent<AudioSource>();


		PauseSound = GameObject.Find ("PauseSound").GetComponent<AudioSource>();
		resumeSound = GameObject.Find ("ResumSound").GetComponent<AudioSource>();

		loadingScreen = FindObjectOfType<LoadingScreen>();

	}

	// Update is called once per frame
	void Update () 
	{
		if (isPaused) 
		{
			// The time scale is set every frame from isPaused, so setting the flag anywhere pauses
			// or resumes the game on the next Update.
			Time.timeScale = 0f;
			anim.SetBool ("ShowPausePanel", true);
		}
		else
		{
			Time.timeScale = 1f;
			anim.SetBool ("ShowPausePanel", false);
		}

		if (Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.Escape)) 
		{
			// P and Escape both toggle the pause, so each press flips the state.
			PauseUnpause ();
		}


	}

	public void PauseUnpause(){

		// We play the pause effect every time we press the pause button. Independently of we are going to pause or unpause.
		PauseSound.Play ();

		isPaused = !isPaused;

		if (isPaused) {
			// S-W feature
			levelMusic.volume = 0f;

		} else {
			levelMusic.volume = 1f;
		}
	}

	/*
	 * I kept getting Errors in this method because I was clicking on the 
	 * resume button, the Pause panel wont disaper. I think it's because
	 * the EventSystem gets duplicated whenever I resume the game, and the panel 
	 * just wasn't going to resume.
	 * This issue is solved
	 */	
	public void Resume(){

		// Sets isPaused directly instead of toggling it, so calling Resume while not paused keeps
		// the game running.
		resumeSound.Play ();

		isPaused = false;
		levelMusic.volume = 1f;
		anim.SetBool ("ShowPausePanel", false);
	}

	public void Replay(){
		loadingScreen.GotoLevel(SceneManager.GetActiveScene().name);
	}

	// Method used to load the main menu when the Quit button is pressed
	// Regulares
	public void QuitToMainMenu(){
		Debug.LogError ("+++++++++++++++++++++++++++++++++++++"+this.gameObject.name);
		levelMusic.volume = 0f;
		// Resume clears the pause, so the time scale is frozen again after it before the fade
		// starts.
		Resume ();
		Time.timeScale = 0f;
		Debug.LogError ("a10"+this.gameObject.name);
		Initiate.Fade (mainMenu, Color.black, 1.0f);
	}

	public void Quit(){
		Application.Quit ();
	}
}

/*
 * Per-level manager: Start gathers scene references, destroys the MainMusic object and applies the
 * saved level-music mute, and Update keeps a shown ad banner hidden during play. RespawnPlayer
 * runs RespawnPlayerCo, which locks control and the camera, shows a death effect, hides and
 * freezes the player, waits, restores health and fades to a retry scene, or to gameOver when no
 * lives remain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    public GameObject currentCheckpoint;
    PlayerController player;
    public GameObject deathParticle;
    public GameObject respawnParticle;
    public int pointPenaltyOnDeath;
    public float respawnDelay;
    float pos4;
    public LoadingScreen loadingScreen;
    public HealthManager healthmanager;
    public AudioSource levelMusic;
    public bool M_Mute;
    int muteValue;
    bool muted;

    CameraController2 theCamera;

    GameObject newObject;

    GoogleMobileAdsDemoScript AdmobObject;

    // Use this for initialization
    void Start()
    {
        AdmobObject = FindObjectOfType<GoogleMobileAdsDemoScript>();
        print("bannerView.Destroy////////////////////////");
        player = FindObjectOfType<PlayerController>();
        theCamera = FindObjectOfType<CameraController2>();
        healthmanager = FindObjectOfType<HealthManager>();
        loadingScreen = FindObjectOfType<LoadingScreen>();
        levelMusic = GameObject.Find("LevelMusic").GetComponent<AudioSource>();
        respawnDelay = 3.5f;

        Destroy(GameObject.Find("MainMusic"));

        CheckThatSound();
    }

    void Update()
    {
        // Runs every frame, hiding the banner whenever it is both loaded and flagged shown.
        if (AdmobObject.isBannerLoaded && AdmobObject.bannerShown)
        {
            AdmobObject.bannerView.Hide();
        }
    }

    public void RespawnPlayer()
    {
        StartCoroutine(RespawnPlayerCo("touchToCountinue"));
    }

    public IEnumerator RespawnPlayerCo(string levelName)
    {
        player.IsControlled = false;
        theCamera.IsFollowing = false;

        PlayerPrefs.SetInt("canFire", 0);

        // A border hit skips the death particle and, further down, shortens the wait to half a
        // second.
        if (!HealthManager.hirtedByBorder)
        {
            newObject = Instantiate(deathParticle, player.transform.position, player.transform.rotation);
            newObject.GetComponent<JumpOnDeath>().iscontrolled2 = player.canfire;
            // Only an x scale of exactly 1 counts as facing right; any other value mirrors the
            // particle to -1.
            if (player.transform.localScale.x == 1)
            {
                newObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            else
            {
                newObject.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
        }

        player.disableCol();
        
        player.GetComponent<Renderer>().enabled = false;
        player.GetComponent<Rigidbody2D>().gravityScale = 0f;
        player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        // Checked before the wait, so a player with no lives left goes to gameOver instead of the
        // passed scene.
        if (healthmanager.lifeSystem.lifeCounter <= 0)
        {
            levelName = "gameOver";
        }
        if (HealthManager.hirtedByBorder)
        {
            respawnDelay = .5f;
        }
        yield return new WaitForSeconds(respawnDelay);

        healthmanager.FullHealth();
        // Stores the current scene name under levelToOpen, the same key LevelLoader sets on
        // finishing a level.
        PlayerPrefs.SetString("levelToOpen", SceneManager.GetActiveScene().name);
        Debug.LogError("a6");

        Initiate.Fade(levelName, Color.black, 1f);
    }

    void CheckThatSound()
    {
        M_Mute = LevelMusicStatus();
        if (M_Mute)
        {
            levelMusic.mute = true;
        }
        else
        {
            levelMusic.mute = false;
        }
    }

    public bool LevelMusicStatus()
    {
        // GetInt returns 0 for a missing key, so music stays unmuted until the pref is set to 1.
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
}

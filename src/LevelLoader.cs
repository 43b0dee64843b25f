/*
 * Finish-flag trigger for a level: when the Player enters it, OnTriggerEnter2D freezes the
 * player's animation on an idle sprite and sets playerReachedFlag, and Update turns that flag into
 * one run of goToLevel2. That coroutine fades the level music, plays the end sound, animates the
 * flag, records the next level as unlocked in PlayerPrefs and fades to the next scene. Start must
 * run first, since it resolves every scene reference and builds levelTag from the active scene's
 * name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour
{
    public bool PlayerInZone;
    public string levelTag;
    private PlayerController player;
    CameraController2 theCamera;
    public AudioSource EndLevelSoundEffect;
    public AudioSource LevelMusic;
    /// <summary>
    /// Set by the trigger and cleared by Update right after starting the coroutine, so each entry
    /// starts it once.
    /// </summary>
    bool playerReachedFlag;

    bool hasPlayed;

    Transform theFlag;

    public LoadingScreen loadingScreen;

    GameObject flagCol;

    public Sprite idleSprite;

    public Sprite idleSprite2;

    TimeManager theTime;

    public int num;
    void Start()
    {
        PlayerInZone = false;
        player = FindObjectOfType<PlayerController>();
        theCamera = FindObjectOfType<CameraController2>();
        loadingScreen = FindObjectOfType<LoadingScreen>();
        LevelMusic = GameObject.Find("LevelMusic").GetComponent<AudioSource>();
        EndLevelSoundEffect = GameObject.Find("theFlag").GetComponent<AudioSource>();
        flagCol = GameObject.Find("stop collider");
        theTime = FindObjectOfType<TimeManager>();

        string sceneName = SceneManager.GetActiveScene().name;
        // Only the last character is parsed, and int.Parse throws if it is not a digit. Example: a
        // scene named world2Level3 gives num 4, world character 2 (index 5) and levelTag
        // world2Level4.
        string levelDigit = sceneName.Substring(sceneName.Length - 1);
        num = int.Parse(levelDigit);
        num += 1;
        string worldOnly = sceneName.Substring(5, 1);

        levelTag = "world" + worldOnly + "Level" + num;
    }

    void Update()
    {
        if (playerReachedFlag)
        {
            StartCoroutine(goToLevel2());
            playerReachedFlag = false;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            player.anim.enabled = false;
            if (player.canfire == true)
            {
                other.GetComponent<SpriteRenderer>().sprite = idleSprite2;
            }
            else
            {
                other.GetComponent<SpriteRenderer>().sprite = idleSprite;
            }

            playerReachedFlag = true;
        }
    }

    public IEnumerator goToLevel2()
    {
        theTime.ZerotTime();
        player.IsControlled = false;
        while (LevelMusic.volume > 0)
        {
            // Volume drops by frame time, so a full volume of 1 fades out in about one second.
            LevelMusic.volume -= Time.deltaTime;
            yield return new WaitForSeconds(0);
        }
        yield return new WaitForSeconds(1);

        if (!EndLevelSoundEffect.isPlaying && !hasPlayed)
        {
            EndLevelSoundEffect.Play();
            hasPlayed = true;
        }

        theFlag = transform.Find("flag");
        theFlag.GetComponent<Animator>().SetBool("move", true);

        yield return new WaitForSeconds(.5f);
        flagCol.SetActive(false);
        player.anim.enabled = true;

        PlayerPrefs.SetInt(levelTag, 1);
        PlayerPrefs.SetString("levelToOpen", levelTag);
        // Index 5 of levelTag is the world digit, so LevelNum reads like "2 - 4".
        string numberString = levelTag.Substring(5, 1);
        PlayerPrefs.SetString("LevelNum", numberString + " - " + num);

        yield return new WaitForSeconds(1);

        theCamera.IsFollowing = false;
        yield return new WaitForSeconds(1);

        Debug.LogError("a5");

        if (appSettings.only10Levels && num == 10)
        {
            Initiate.Fade("mainMenu", Color.black, 1f);
        }
        else
        {
            Initiate.Fade("touchToCountinue", Color.black, 1f);
        }

    }
}

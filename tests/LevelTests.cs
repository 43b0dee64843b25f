/*
 * Plays level scenes through Program's command lines and checks the outcome in saved values, the
 * active scene's name and the objects left behind. Each test first writes PlayerPrefs or
 * appSettings, because the base class clears them and the scene reads them as it opens, then calls
 * Open, then alternates Run commands with assertions. Assertions about the next scene come after a
 * run of frames, such as "frames 250", so the game's delayed work has had that many frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class LevelTests : GameTest
{
    [Fact]
    public void FlagEndsTheLevelUnlocksTheNextAndOpensTouchToContinue()
    {
        Open("world1Level1");
        PlayerController player = Get<PlayerController>("Player");
        AudioSource flagSound = Get<AudioSource>("theFlag");
        CameraController2 camera = Object.FindObjectOfType<CameraController2>();
        TimeManager clock = Object.FindObjectOfType<TimeManager>();
        // The flag's effects are checked before any frame runs: the player is no longer controlled
        // and the level clock already reads 0.
        Run("trigger EndFlag Player");
        Assert.False(player.IsControlled);
        Assert.Equal(0, clock.countingTime);
        // After 250 frames the flag sound is playing, world1Level2 is unlocked and saved as the
        // level to open with the label "1 - 2", the camera has stopped following, and
        // touchToCountinue is the active scene.
        Run("frames 250");
        Assert.True(flagSound.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("world1Level2"));
        Assert.Equal("world1Level2", PlayerPrefs.GetString("levelToOpen"));
        Assert.Equal("1 - 2", PlayerPrefs.GetString("LevelNum"));
        Assert.False(camera.IsFollowing);
        Assert.Equal("touchToCountinue", Scene);

        // With only10Levels set, ending world1Level9 is expected to lead to mainMenu rather than
        // touchToCountinue.
        appSettings.only10Levels = true;
        Open("world1Level9");
        Run("trigger EndFlag Player");
        Run("frames 250");
        Assert.Equal("mainMenu", Scene);
    }

    [Fact]
    public void LevelStartDropsTheMenuMusicMutesAndHidesTheBanner()
    {
        Open("mainMenu");
        GameObject menuMusic = GameObject.Find("MainMusic");
        // LevelMusic is set to 1 before the click, so the level's music is expected to start
        // muted; the menu music object is destroyed by the load, so the reference taken earlier
        // reads as false.
        PlayerPrefs.SetInt("LevelMusic", 1);
        Run("click NewGame");
        Assert.False(menuMusic);
        Assert.True(Get<AudioSource>("LevelMusic").mute);
        Assert.False(Object.FindObjectOfType<GoogleMobileAdsDemoScript>().bannerShown);
    }

    [Fact]
    public void RespawnLeavesAParticleThenReopensTheLevelOrEndsTheGame()
    {
        // One life, a maximum health of 3 and the fire power are saved before the level opens, so
        // the respawn can continue the level and its health refill can be checked against 3.
        PlayerPrefs.SetInt("PlayerCurrentLives", 1);
        PlayerPrefs.SetInt("PlayerMaxHealth", 3);
        PlayerPrefs.SetInt("canFire", 1);
        Open("world1Level1");
        PlayerController player = Get<PlayerController>("Player");
        // The player faces left, so the death particle can be seen copying the x scale of -1.
        player.transform.localScale = new Vector3(-1, 1, 1);
        Run("call LevelManager RespawnPlayer");
        JumpOnDeath particle = Get<JumpOnDeath>("DeathParticle(Clone)");
        // Straight after the respawn call the particle is controlled, the fire power is spent, and
        // the player is hidden and held still with no gravity.
        Assert.True(particle.iscontrolled2);
        Assert.Equal(-1, particle.transform.localScale.x);
        Assert.Equal(0, PlayerPrefs.GetInt("canFire"));
        Assert.False(player.GetComponent<Renderer>().enabled);
        Assert.Equal(0, player.RB.gravityScale);
        Assert.Equal(Vector2.zero, player.RB.velocity);
        // After 175 frames health is back to the maximum of 3, the same level is saved as the one
        // to open, and touchToCountinue is active.
        Run("frames 175");
        Assert.Equal(3, PlayerPrefs.GetInt("PlayerCurrentHealth"));
        Assert.Equal("world1Level1", PlayerPrefs.GetString("levelToOpen"));
        Assert.Equal("touchToCountinue", Scene);

        // With no lives left and hirtedByBorder set, no death particle appears and 24 frames are
        // enough to reach gameOver.
        PlayerPrefs.SetInt("PlayerCurrentLives", 0);
        HealthManager.hirtedByBorder = true;
        Open("world1Level1");
        Run("call LevelManager RespawnPlayer");
        Assert.Null(GameObject.Find("DeathParticle(Clone)"));
        Run("frames 24");
        Assert.Equal("gameOver", Scene);
    }

    [Fact]
    public void TouchToContinueOpensTheSavedLevelWithAdsInTurnAndEscapeGoesToTheMenu()
    {
        // levelToOpen is saved before the scene opens, and gotoPlayLevel is expected to load that
        // level.
        PlayerPrefs.SetString("levelToOpen", "world1Level3");
        Open("touchToCountinue");
        GoogleMobileAdsDemoScript ads = Object.FindObjectOfType<GoogleMobileAdsDemoScript>();
        Run("call TouchToContinue gotoPlayLevel");
        // The first continue finds an interstitial loaded; after returning and running one frame,
        // the second finds none loaded and ad_showed reads 0, so ads come in turn.
        Assert.True(ads.isInterstitialLoaded);
        Assert.Equal("world1Level3", Scene);
        // LoadScene called between frames takes effect at once, so the frame that follows already
        // runs in the reopened scene.
        SceneManager.LoadScene("touchToCountinue");
        Run("frames 1");
        Run("call TouchToContinue gotoPlayLevel");
        Assert.False(ads.isInterstitialLoaded);
        Assert.Equal(0, PlayerPrefs.GetInt("ad_showed"));
        SceneManager.LoadScene("touchToCountinue");
        // Escape in touchToCountinue is expected to load mainMenu without running a frame.
        Run("key Escape");
        Assert.Equal("mainMenu", Scene);
    }

    [Fact]
    public void PauseFreezesAndResumesReplaysAndQuitsToTheMenu()
    {
        Open("world1Level1");
        PauseMenu pause = Get<PauseMenu>("Pause");
        AudioSource music = Get<AudioSource>("LevelMusic");
        // P followed by one frame pauses: time scale 0, music volume 0 and ShowPausePanel on; P
        // again with a frame restores both values to 1.
        Run("key P");
        Run("frames 1");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, music.volume);
        Assert.True(pause.GetComponent<Animator>().GetBool("ShowPausePanel"));
        Run("key P");
        Run("frames 1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, music.volume);
        Run("key P");
        // Resume is checked with no frame run, so isPaused and the time scale must be restored by
        // the call itself.
        Run("call Pause Resume");
        Assert.False(pause.isPaused);
        Assert.Equal(1, Time.timeScale);
        GameObject player = GameObject.Find("Player");
        // Replay reloads the level before the call returns, so the old player reads as destroyed
        // while the scene is still world1Level1.
        Run("call Pause Replay");
        Assert.False(player);
        Assert.Equal("world1Level1", Scene);
        Run("frames 1");
        Run("call Pause QuitToMainMenu");
        Assert.Equal("mainMenu", Scene);
    }

    [Fact]
    public void ScoreAddsSavesShowsAndRaisesOnlyABeatenHighScore()
    {
        // A saved high score of 150 sets the bar: the first 100 points leave it at 150, and the
        // second 100, making 200, raise it.
        PlayerPrefs.SetInt("HighScore", 150);
        Open("world1Level1");
        Text text = Get<Text>("Score");
        Transform box = GameObject.Find("QuestionBox").transform;
        // Passing a transform and true is expected to show a pop-up of the amount at that
        // transform's position.
        ScoreManager.AddPoints(100, box, true);
        Run("frames 1");
        Assert.Equal("SCORE 100", text.text);
        Assert.Equal(100, PlayerPrefs.GetInt("CurrentPlayerScore"));
        Assert.Equal(150, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal("100", Get<Text>("TextPopUp").text);
        Assert.Equal(box.position, GameObject.Find("TextPopUp").transform.position);
        ScoreManager.AddPoints(100, null, false);
        Assert.Equal(200, PlayerPrefs.GetInt("HighScore"));
        ScoreManager.Reset();
        Assert.Equal(0, PlayerPrefs.GetInt("CurrentPlayerScore"));
        // After Reset the score is 0, and adding -5 must still show SCORE 0, not a negative score.
        ScoreManager.AddPoints(-5, null, false);
        Run("frames 1");
        Assert.Equal("SCORE 0", text.text);
    }
}

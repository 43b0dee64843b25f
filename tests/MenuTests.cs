/*
 * Checks the main menu's buttons, the loading screen, the menu music and sound objects that
 * outlive a load, the GUI skin lookup and the native message pop-up. Most tests open mainMenu and
 * drive it through Run commands or direct calls. Values a button reads, such as saved lives, are
 * written to PlayerPrefs before Open, since the base class starts each test with nothing saved.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuShowsTheBannerQuitsAndOpensLevelSelect()
    {
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Open("mainMenu");
        Assert.True(Object.FindObjectOfType<GoogleMobileAdsDemoScript>().bannerShown);
        Run("call Menu QuitGame");
        // The handler is taken off straight after QuitGame because Application.quitting is static
        // and would otherwise stay hooked for later tests.
        Application.quitting -= onQuit;
        Assert.True(quit);
        Run("call Menu SelectLevel");
        Assert.Equal("levelSelect", Scene);
    }

    [Fact]
    public void NewGameResetsOnlyMissingOrSpentValuesUnlocksAndStarts()
    {
        // Lives of 5 are present and kept, while a maximum health of 0 counts as spent and is
        // reset to 3 along with the current health.
        PlayerPrefs.SetInt("PlayerCurrentLives", 5);
        PlayerPrefs.SetInt("PlayerMaxHealth", 0);
        Open("mainMenu");
        Run("click NewGame");
        Assert.Equal(5, PlayerPrefs.GetInt("PlayerCurrentLives"));
        Assert.Equal(3, PlayerPrefs.GetInt("PlayerCurrentHealth"));
        Assert.Equal(3, PlayerPrefs.GetInt("PlayerMaxHealth"));
        Assert.Equal(1, PlayerPrefs.GetInt("world1Level1"));
        Assert.Equal(1, PlayerPrefs.GetInt("world1"));
        Assert.Equal("world1Level1", Scene);

        // With only10Levels set, New Game is expected to open levelSelect1 instead of the first
        // level.
        appSettings.only10Levels = true;
        Open("mainMenu");
        Run("click NewGame");
        Assert.Equal("levelSelect1", Scene);
    }

    [Fact]
    public void LoadingScreenShowsItsOverlayOnTheNextFrameAndLoads()
    {
        Open("mainMenu");
        LoadingScreen loading = Object.FindObjectOfType<LoadingScreen>();
        // GotoLevel shows nothing at once: the scene stays mainMenu until one frame runs, after
        // which the overlay reads 0% and gameOver is active.
        loading.GotoLevel("gameOver");
        Assert.Equal("mainMenu", Scene);
        Run("frames 1");
        Assert.True(loading.background.activeSelf && loading.text.enabled);
        Assert.Equal("LOADING 0%", loading.text.text);
        Assert.Equal("gameOver", Scene);
    }

    [Fact]
    public void MenuMusicLastsAcrossLoadsAndItsCopyGoes()
    {
        Open("mainMenu");
        GameObject music = GameObject.Find("MainMusic");
        GameObject sounds = GameObject.Find("SoundsController");
        // Reloading mainMenu between frames must leave a single MusicPlayer and a single
        // SoundsCountroller, and both must be the originals, so it is the new scene's copies that
        // go.
        SceneManager.LoadScene("mainMenu");
        Assert.Same(music, Object.FindObjectsOfType<MusicPlayer>().Single().gameObject);
        Assert.Same(sounds, Object.FindObjectsOfType<SoundsCountroller>().Single().gameObject);
    }

    [Fact]
    public void MuteSoundsTogglesTheVolumeAndTheLook()
    {
        Open("mainMenu");
        ButtonOnClick looks = Get<ButtonOnClick>("MutAllSounds");
        // Each click flips MuteSounds between 1 and 0 and the listener volume between 0 and 1;
        // muted shows buttonUp, unmuted shows buttonDown.
        Run("click MutAllSounds");
        Assert.Equal(1, PlayerPrefs.GetInt("MuteSounds"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Same(looks.buttonUp, looks.GetComponent<SpriteRenderer>().sprite);
        Run("click MutAllSounds");
        Assert.Equal(0, PlayerPrefs.GetInt("MuteSounds"));
        Assert.Equal(1, AudioListener.volume);
        Assert.Same(looks.buttonDown, looks.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void MuteMusicTogglesTheMenuMusicAndTheLook()
    {
        Open("mainMenu");
        ButtonOnClick looks = Get<ButtonOnClick>("MuteMusicLevel");
        AudioSource music = Get<AudioSource>("MainMusic");
        // Each click flips LevelMusic between 1 and 0 and the menu AudioSource's mute to match,
        // with the same buttonUp and buttonDown looks.
        Run("click MuteMusicLevel");
        Assert.Equal(1, PlayerPrefs.GetInt("LevelMusic"));
        Assert.True(music.mute);
        Assert.Same(looks.buttonUp, looks.GetComponent<SpriteRenderer>().sprite);
        Run("click MuteMusicLevel");
        Assert.Equal(0, PlayerPrefs.GetInt("LevelMusic"));
        Assert.False(music.mute);
        Assert.Same(looks.buttonDown, looks.GetComponent<SpriteRenderer>().sprite);

        // In a level the menu music is gone, and the button still turns.
        Open("world1Level1");
        // The button is fetched again because Open destroyed the menu's copy.
        looks = Get<ButtonOnClick>("MuteMusicLevel");
        Run("click MuteMusicLevel");
        Assert.Same(looks.buttonUp, looks.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void GuiManagerGivesTheScenesSkin()
    {
        Open("mainMenu");
        // GetSkin is static, yet it must return the very skin object set on the scene's
        // GuiManager.
        Assert.Same(Get<MyGuiManager>("GuiManager").guiSkin, MyGuiManager.GetSkin());
    }

    [Fact]
    public void NativeMessageSaysOkAndReportsYesWhenTheDeviceAnswers()
    {
        Open("mainMenu");
        MNAndroidMessage message = MNAndroidMessage.Create("Title", "Text");
        MNDialogResult? result = null;
        message.OnComplete = r => result = r;
        // A message created with only a title and text gets Ok as its button label.
        Assert.Equal("Ok", message.ok);
        // The argument 1 is expected to come back as YES through OnComplete, and the AndroidPopUp
        // object is gone afterwards.
        Run("call AndroidPopUp onPopUpCallBack 1");
        Assert.Equal(MNDialogResult.YES, result);
        Assert.Null(GameObject.Find("AndroidPopUp"));
    }
}

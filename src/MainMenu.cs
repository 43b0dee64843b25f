/*
 * Main menu controller: Start finds the loading screen and ad script and shows a loaded banner,
 * SelectLevel loads the level-select scene through LoadingScreen, and QuitGame exits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public string startLevel;
    public string levelSelect;
    public int playerLives;
    public int playerHealth;
    public string level1Tag;

    public LoadingScreen loadingScreen;

    GoogleMobileAdsDemoScript AdmobObject;

    void Start()
    {
        loadingScreen = FindObjectOfType<LoadingScreen>();

        AdmobObject = FindObjectOfType<GoogleMobileAdsDemoScript>();

        // Shows the banner only once it is loaded and not already shown; LevelManager hides it
        // again inside levels.
        if (AdmobObject.isBannerLoaded && !AdmobObject.bannerShown)
        {
            AdmobObject.bannerView.Show();
        }
    }

    public void SelectLevel()
    {
        Debug.LogError("a7");
        loadingScreen.GotoLevel(levelSelect);
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}

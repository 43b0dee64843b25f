/*
 * New-game button: a click seeds missing or used-up player stats in PlayerPrefs, unlocks the first
 * level and world tags and fades to the start scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NewGameButton : MonoBehaviour
{
    public string startLevel;
    public int playerLives;
    public int playerHealth;
    public string level1Tag;
    public string world1Tag;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Resets the time scale to normal on every frame while this button exists.
        Time.timeScale = 1f;
    }

    void OnMouseDown()
    {
        // Lives, health and max health are reset when missing or at zero or below; score only when
        // missing, so an existing score carries over.
        if (!PlayerPrefs.HasKey("PlayerCurrentLives") || PlayerPrefs.GetInt("PlayerCurrentLives") <= 0)
        {
            PlayerPrefs.SetInt("PlayerCurrentLives", playerLives);
        }

        if (!PlayerPrefs.HasKey("PlayerPlayerScore"))
        {
            PlayerPrefs.SetInt("PlayerPlayerScore", 0);
        }

        if (!PlayerPrefs.HasKey("PlayerCurrentHealth") || PlayerPrefs.GetInt("PlayerCurrentHealth") <= 0)
        {
            PlayerPrefs.SetInt("PlayerCurrentHealth", playerHealth);
        }

        if (!PlayerPrefs.HasKey("PlayerMaxHealth") || PlayerPrefs.GetInt("PlayerMaxHealth") <= 0)
        {
            PlayerPrefs.SetInt("PlayerMaxHealth", playerHealth);
        }

        PlayerPrefs.SetInt(level1Tag, 1);
        PlayerPrefs.SetInt(world1Tag, 1);

        // With only10Levels set, the Inspector start level is replaced by levelSelect1.
        if (appSettings.only10Levels)
        {
            startLevel = "levelSelect1";
        }

        Initiate.Fade(startLevel, Color.black, 1f);
    }
}

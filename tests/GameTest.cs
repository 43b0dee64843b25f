using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a fresh game, as the example does: nothing saved, no object left over, normal time.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        appSettings.only10Levels = false;
        HealthManager.hirtedByBorder = false;
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static void Open(string scene)
    {
        foreach (GameObject go in Object.FindObjectsOfType<GameObject>(true))
            Object.Destroy(go);
        Time.timeScale = 1;
        Program.Start(scene);
    }

    protected static void Run(string line) => Program.Run(line);

    protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}

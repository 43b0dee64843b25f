// Stand-in for the fade-transition package, which no registry serves: Fade loads the named scene. The fade itself
// is drawing and is not done.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Initiate
{
    public static void Fade(string scene, Color color, float speed)
    {
        SceneManager.LoadScene(scene);
    }
}

// Stand-in for the Unity engine (not rebuilt here): how a scene loads.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
    }
}

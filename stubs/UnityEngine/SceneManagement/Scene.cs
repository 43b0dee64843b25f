// Stand-in for the Unity engine (not rebuilt here): a scene, by name. Its objects are built by the example.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }
}

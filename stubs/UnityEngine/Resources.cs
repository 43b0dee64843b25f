// Stand-in for the Unity engine (not rebuilt here): the game's assets. The animators are art, so a load gives a
// blank placeholder named by the path.
namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path) => new RuntimeAnimatorController { name = path };
    }
}

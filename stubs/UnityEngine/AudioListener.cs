// Stand-in for the Unity engine (not rebuilt here): the volume of all sound; nothing is played.
namespace UnityEngine
{
    public static class AudioListener
    {
        public static float volume = 1f;
    }
}

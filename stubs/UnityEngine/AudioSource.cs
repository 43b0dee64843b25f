// Stand-in for the Unity engine (not rebuilt here): a sound; it holds its values and plays nothing.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool mute;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }
}

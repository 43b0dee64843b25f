// Stand-in for the Unity engine (not rebuilt here): the frame's time. deltaTime is the frame's seconds times
// timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
    }
}

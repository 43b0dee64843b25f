// Stand-in for the Unity engine (not rebuilt here): a scene load in progress.
namespace UnityEngine
{
    public class AsyncOperation
    {
        public bool isDone { get; internal set; }

        public float progress { get; internal set; }
    }
}

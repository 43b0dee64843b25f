// Stand-in for the Unity engine (not rebuilt here): a coroutine's wait in scaled seconds.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

// Stand-in for the Unity engine (not rebuilt here): a component that can be turned off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;
    }
}

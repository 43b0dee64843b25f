// Stand-in for the Unity engine (not rebuilt here): the keys that the scripts read.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape,
        P,
    }
}

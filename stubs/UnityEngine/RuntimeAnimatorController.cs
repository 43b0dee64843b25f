// Stand-in for the Unity engine (not rebuilt here): an animator asset, a blank placeholder.
namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
    }
}

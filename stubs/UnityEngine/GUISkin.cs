// Stand-in for the Unity engine (not rebuilt here): a GUI skin asset, a blank placeholder.
namespace UnityEngine
{
    public class GUISkin : Object
    {
    }
}

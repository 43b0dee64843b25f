// Stand-in for the Unity engine (not rebuilt here): a sprite asset, a blank placeholder.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}

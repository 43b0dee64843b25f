// Stand-in for the Unity engine (not rebuilt here): what draws an object; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }
}

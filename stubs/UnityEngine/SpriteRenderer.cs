// Stand-in for the Unity engine (not rebuilt here): what draws a sprite; nothing is drawn.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
}

// Stand-in for the Unity engine's UI (not rebuilt here): a text on screen; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

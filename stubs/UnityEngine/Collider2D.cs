// Stand-in for the Unity engine (not rebuilt here): a 2D collider. The example reports its contacts.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }
}

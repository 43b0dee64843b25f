// Stand-in for the Unity engine (not rebuilt here): a round 2D collider.
namespace UnityEngine
{
    public class CircleCollider2D : Collider2D
    {
    }
}

// Stand-in for the Unity engine (not rebuilt here): an edge-shaped 2D collider.
namespace UnityEngine
{
    public class EdgeCollider2D : Collider2D
    {
    }
}

// Stand-in for the Unity engine (not rebuilt here): the 2D physics queries. Nothing is simulated.
using System.Linq;

namespace UnityEngine
{
    public static class Physics2D
    {
        /// <summary>
        /// The first enabled collider on an active object in one of the mask's layers whose position lies within the
        /// circle, else null.
        /// </summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
            Object.FindObjectsOfType<Collider2D>().FirstOrDefault(c => c.enabled && (layerMask & 1 << c.gameObject.layer) != 0 && (c.transform.position - (Vector3)point).magnitude <= radius);
    }
}

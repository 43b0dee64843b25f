// Stand-in for the Unity engine (not rebuilt here): a contact, made by the example from the other object.
namespace UnityEngine
{
    public class Collision2D
    {
        public Collision2D(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }

        public Transform transform => gameObject.transform;
    }
}

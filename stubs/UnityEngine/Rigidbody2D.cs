// Stand-in for the Unity engine (not rebuilt here): a 2D body; it holds its values and is not simulated.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;

        public void AddForce(Vector2 force)
        {
            velocity += force * Time.fixedDeltaTime;
        }
    }
}

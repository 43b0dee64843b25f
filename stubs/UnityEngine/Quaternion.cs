// Stand-in for the Unity engine (not rebuilt here): a rotation, held and not applied.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity => new Quaternion { w = 1 };

        public override string ToString() => $"({x}, {y}, {z}, {w})";
    }
}

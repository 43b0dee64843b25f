// Stand-in for the Unity engine (not rebuilt here): a rotation, held and not applied.
namespace UnityEngine
{
    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }
}

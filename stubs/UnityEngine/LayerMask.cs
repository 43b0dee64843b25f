// Stand-in for the Unity engine (not rebuilt here): a set of layers, one bit a layer.
namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;

        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        public override string ToString() => value.ToString();
    }
}

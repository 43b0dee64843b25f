// Stand-in for the Unity engine (not rebuilt here): its maths helpers.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }
}

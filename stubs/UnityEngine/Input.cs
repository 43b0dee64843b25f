// Stand-in for the Unity engine (not rebuilt here): a key or button pressed by the example reads as down for
// the one frame after.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static HashSet<string> down = new HashSet<string>();
        static HashSet<string> pressed = new HashSet<string>();

        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());

        public static void PressButton(string buttonName)
        {
            pressed.Add(buttonName);
        }

        public static void PressKey(KeyCode key)
        {
            pressed.Add(key.ToString());
        }

        internal static void NextFrame()
        {
            down = pressed;
            pressed = new HashSet<string>();
        }
    }
}

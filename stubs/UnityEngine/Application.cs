// Stand-in for the Unity engine (not rebuilt here): the running program. Quit raises quitting.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}

// Stand-in for the Unity engine (not rebuilt here): its frame loop, the one call that Unity itself lacks. The
// example and the tests play the frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int frameCount;
        internal static bool inFrame;

        /// <summary>
        /// Plays one frame: Start once before a script's first Update, then FixedUpdate, Update and the coroutines,
        /// on enabled scripts of active objects; a scene asked for during the frame loads at its end.
        /// </summary>
        public static void Frame(float seconds)
        {
            inFrame = true;
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Input.NextFrame();
            foreach (MonoBehaviour b in Running())
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    b.Message("Start", null);
                }
            foreach (string message in new[] { "FixedUpdate", "Update" })
                foreach (MonoBehaviour b in Running())
                    if (b.started && Runs(b))
                        b.Message(message, null);
            foreach (MonoBehaviour b in Running())
                if (b && b.gameObject.activeInHierarchy)
                    b.RunCoroutines();
            inFrame = false;
            SceneManagement.SceneManager.LoadPending();
        }

        static MonoBehaviour[] Running() => Object.FindObjectsOfType<MonoBehaviour>();

        static bool Runs(MonoBehaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;
    }
}

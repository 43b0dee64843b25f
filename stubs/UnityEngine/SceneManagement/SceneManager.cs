// Stand-in for the Unity engine (not rebuilt here): scene loading. A load takes effect at the end of the frame that
// asked for it, or at once between frames: every object not kept by DontDestroyOnLoad goes, and sceneLoaded is
// raised for the new scene's objects to be built.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static Scene active;
        static string pending;
        static AsyncOperation operation;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
            if (!Engine.inFrame)
                LoadPending();
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation load = operation ??= new AsyncOperation();
            LoadScene(sceneName);
            return load;
        }

        internal static void LoadPending()
        {
            if (pending == null)
                return;
            foreach (GameObject go in Engine.objects.Where(o => !o.transform.parent && !o.kept).ToArray())
                Object.Destroy(go);
            active = new Scene { name = pending };
            pending = null;
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
            if (operation != null)
            {
                operation.progress = 1f;
                operation.isDone = true;
                operation = null;
            }
        }
    }
}

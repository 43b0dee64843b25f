// Stand-in for the Unity engine (not rebuilt here): the editor's drawing, written to the log.
namespace UnityEngine
{
    public static class Gizmos
    {
        public static void DrawLine(Vector3 from, Vector3 to)
        {
            Debug.Log("Gizmos.DrawLine " + from + " " + to);
        }
    }
}

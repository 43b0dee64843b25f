// Stand-in for the Unity engine (not rebuilt here): a running coroutine. yield return null and WaitForSeconds(0)
// wait one frame; WaitForSeconds counts scaled time.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal IEnumerator routine;
        float wait;
        int frame;

        internal bool Step()
        {
            try
            {
                if (!routine.MoveNext())
                    return false;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            frame = Engine.frameCount;
            return true;
        }

        internal bool Due()
        {
            if (frame == Engine.frameCount)
                return false;
            wait -= Time.deltaTime;
            return wait < 1e-4f;
        }
    }
}

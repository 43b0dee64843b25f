// Stand-in for the Unity engine (not rebuilt here): an animator; it holds its parameters and animates nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public RuntimeAnimatorController runtimeAnimatorController;

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && (bool)v;

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }

        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) ? (float)v : 0f;

        public void Play(string stateName)
        {
        }
    }
}

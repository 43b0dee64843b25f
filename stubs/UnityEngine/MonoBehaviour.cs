// Stand-in for the Unity engine (not rebuilt here): the base of the game's scripts. Engine.Frame calls their
// messages and runs their coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        List<Coroutine> coroutines = new List<Coroutine>();

        public static void print(object message)
        {
            Debug.Log(message);
        }

        /// <summary>
        /// Runs the routine at once up to its first yield.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { routine = routine };
            if (coroutine.Step())
                coroutines.Add(coroutine);
            return coroutine;
        }

        internal void RunCoroutines()
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!this)
                    return;
                if (coroutine.Due() && !coroutine.Step())
                    coroutines.Remove(coroutine);
            }
        }

        /// <summary>
        /// Calls the named method if this script has it, as Unity sends its messages: a thrown exception is logged,
        /// and a method that returns IEnumerator runs as a coroutine.
        /// </summary>
        internal bool Message(string method, object value)
        {
            MethodInfo m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == method);
            if (m == null)
                return false;
            try
            {
                Type type = m.GetParameters().FirstOrDefault()?.ParameterType;
                object[] args = type == null ? null : new[] { type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture) };
                if (m.Invoke(this, args) is IEnumerator routine)
                    StartCoroutine(routine);
            }
            catch (Exception e)
            {
                Debug.LogException(e is TargetInvocationException ? e.InnerException : e);
            }
            return true;
        }

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            copy.coroutines = new List<Coroutine>();
            return copy;
        }
    }
}

// Stand-in for the Unity engine, which is not rebuilt here: MonoBehaviour with its messages, Invoke
// by name and coroutines, run by Engine.cs.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Calls methodName, public or private, at the end of the frame time seconds on.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending(this, methodName, Engine.time + time));
        }

        /// <summary>Runs the routine to its first yield at once; the engine resumes it later.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Pending(this, routine, Engine.time));
        }

        /// <summary>Calls the message if this script has it; value goes to a method that takes one.</summary>
        internal bool Call(string methodName, object value = null)
        {
            foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (m.Name != methodName || m.GetParameters().Length > 1)
                    continue;
                m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
                return true;
            }
            return false;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

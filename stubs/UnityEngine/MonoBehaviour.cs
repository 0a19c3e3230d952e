/*
 * Stand-in for Unity's MonoBehaviour and coroutines (engine host). The host loop (Host.cs) calls
 * the scripts' messages; coroutines wait for seconds on its simulated clock.
 */
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            Host.coroutines.Add(c);
            c.Advance();
            return c;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool done;
        double resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready() { return Host.time >= resumeAt; }

        internal void Advance()
        {
            try
            {
                if (!routine.MoveNext()) { done = true; return; }
            }
            catch (System.Exception e)
            {
                done = true;
                Debug.LogException(e);
                return;
            }
            // Only WaitForSeconds sets a wait here. Any other yielded value sets no wait,
            // including a Coroutine, which Unity would wait on until it finishes.
            if (routine.Current is WaitForSeconds w) resumeAt = Host.time + w.seconds - 1e-6;
        }
    }
}

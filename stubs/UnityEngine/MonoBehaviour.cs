// A stand-in for the Unity engine: MonoBehaviour and its invokes, which run on scaled time.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal HashSet<Engine.Call> pending = new HashSet<Engine.Call>();

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            // InvokeRepeating here passes repeatRate on with no check, unlike Unity, which throws
            // when the rate is zero or close to it.
            Engine.Schedule(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            foreach (var call in pending)
            {
                call.cancelled = true;
            }
            pending.Clear();
        }

        public void CancelInvoke(string methodName)
        {
            foreach (var call in pending)
            {
                if (call.method == methodName)
                {
                    call.cancelled = true;
                }
            }
            pending.RemoveWhere(call => call.cancelled);
        }
    }
}

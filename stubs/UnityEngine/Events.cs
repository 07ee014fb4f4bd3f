// Stand-in of the Unity engine: UnityEvent, a list of listeners invoked in order.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> m_listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { m_listeners.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction call in m_listeners.ToArray())
                call();
        }
    }
}

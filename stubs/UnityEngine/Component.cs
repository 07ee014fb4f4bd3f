// Stand-in of the Unity engine: Component, Behaviour, MonoBehaviour (lifecycle messages and
// coroutines driven by EngineHost.Step), Coroutine, YieldInstruction and WaitForSeconds.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        // Null for a component made with `new`, which then works as a plain object.
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }

        public Transform transform { get { return (object)m_gameObject == null ? null : m_gameObject.transform; } }

        internal override string GetName()
        {
            return (object)m_gameObject == null ? base.GetName() : m_gameObject.name;
        }

        internal override void SetName(string value)
        {
            if ((object)m_gameObject == null) base.SetName(value);
            else m_gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return m_gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return m_gameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return m_gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public void SendMessage(string methodName, object value = null)
        {
            m_gameObject.SendMessage(methodName, value);
        }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if ((object)mb != null && (object)m_gameObject != null && !m_destroyed) mb.UpdateState();
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awakeCalled;
        internal bool m_onEnableCalled;
        internal bool m_started;

        // Awake when the object is first active; OnEnable/OnDisable when active-and-enabled changes;
        // coroutines stop when the object is deactivated.
        internal void UpdateState()
        {
            if (m_destroyed || (object)m_gameObject == null) return;
            if (!m_awakeCalled && m_gameObject.activeInHierarchy)
            {
                m_awakeCalled = true;
                EngineHost.SendLifecycle(this, "Awake");
                if (m_destroyed) return;
            }
            bool active = m_gameObject.activeInHierarchy;
            bool shouldEnable = active && m_enabled && m_awakeCalled;
            if (shouldEnable && !m_onEnableCalled)
            {
                m_onEnableCalled = true;
                EngineHost.SendLifecycle(this, "OnEnable");
            }
            else if (!shouldEnable && m_onEnableCalled)
            {
                m_onEnableCalled = false;
                EngineHost.SendLifecycle(this, "OnDisable");
            }
            if (!active) StopAllCoroutines();
        }

        internal void CallStart()
        {
            IEnumerator routine = EngineHost.SendLifecycle(this, "Start") as IEnumerator;
            if (routine != null) StartCoroutine(routine);
        }

        // The first step runs at once, as in Unity; an inactive object cannot start one.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if ((object)m_gameObject == null || !m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine);
            EngineHost.s_coroutines.Add(c);
            c.Resume();
            return c;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in EngineHost.s_coroutines)
                if (c.m_owner == this) c.m_done = true;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        private readonly IEnumerator m_routine;
        internal bool m_done;
        private int m_lastFrame;
        private double m_waitUntil;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_routine = routine;
        }

        // Called once per frame after Update.
        internal void Tick()
        {
            if (m_done || m_lastFrame == Time.s_frameCount) return;
            if (Time.s_time + 1e-5 < m_waitUntil) return;
            Resume();
        }

        // yield null (or a number) waits a frame, WaitForSeconds scaled time.
        internal void Resume()
        {
            m_lastFrame = Time.s_frameCount;
            m_waitUntil = 0;
            bool more;
            try
            {
                more = m_routine.MoveNext();
            }
            catch (Exception e)
            {
                EngineHost.LogException(e);
                m_done = true;
                return;
            }
            if (!more)
            {
                m_done = true;
                return;
            }
            // Only a WaitForSeconds is acted on here. Any other yielded object, a started
            // Coroutine included, just waits one frame. Unity instead waits until a yielded
            // coroutine has finished.
            WaitForSeconds w = m_routine.Current as WaitForSeconds;
            if (w != null) m_waitUntil = Time.s_time + w.m_seconds;
        }
    }
}

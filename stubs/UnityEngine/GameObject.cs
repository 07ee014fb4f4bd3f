// Stand-in of the Unity engine: GameObject, a named holder of components with an active state.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_destroying;
        private Transform m_transform;

        public int layer { get; set; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, typeof(Transform))
        {
        }

        internal GameObject(string name, Type transformType)
        {
            this.name = name;
            m_transform = (Transform)Activator.CreateInstance(transformType, true);
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            EngineHost.s_objects.Add(this);
        }

        public Transform transform { get { return m_transform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_transform; (object)t != null; t = t.m_parent)
                    if (!t.m_gameObject.m_activeSelf) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed) return;
            m_activeSelf = value;
            EngineHost.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // Adds what [RequireComponent] asks for first; a required RectTransform replaces the Transform.
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (r.m_Type0 != null && (object)GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (!componentType.IsInstanceOfType(m_transform)) ReplaceTransform(componentType);
                return m_transform;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_gameObject = this;
            m_components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if ((object)mb != null) mb.UpdateState();
            return c;
        }

        private void ReplaceTransform(Type type)
        {
            Transform old = m_transform;
            Transform t = (Transform)Activator.CreateInstance(type, true);
            t.m_gameObject = this;
            t.localPosition = old.localPosition;
            t.localRotation = old.localRotation;
            t.localScale = old.localScale;
            t.m_parent = old.m_parent;
            if ((object)old.m_parent != null) old.m_parent.m_children[old.m_parent.m_children.IndexOf(old)] = t;
            foreach (Transform child in old.m_children)
            {
                child.m_parent = t;
                t.m_children.Add(child);
            }
            old.m_children.Clear();
            old.m_destroyed = true;
            m_components[0] = t;
            m_transform = t;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
                if (c is T) return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> result = new List<T>();
            Collect(this, includeInactive, result);
            return result.ToArray();
        }

        private static void Collect<T>(GameObject go, bool includeInactive, List<T> result)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.m_components)
                if (c is T) result.Add((T)(object)c);
            foreach (Transform child in go.m_transform.m_children)
                Collect(child.m_gameObject, includeInactive, result);
        }

        // Calls the method of that name (public or not, no parameter or one) on every MonoBehaviour here.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no component has is silently skipped here, while Unity by default logs
            // an error that the message had no receiver.
            foreach (Component c in m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if ((object)mb == null) continue;
                MethodInfo m = EngineHost.FindMessage(mb.GetType(), methodName, 1);
                if (m != null) EngineHost.Invoke(m, mb, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
        }
    }
}

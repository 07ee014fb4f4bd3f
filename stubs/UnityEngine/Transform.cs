// Stand-in of the Unity engine: Transform (parent and children, local and world pose; world =
// parent's TRS applied to the local TRS) and RectTransform.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        private Vector3 m_localPosition;
        private Quaternion m_localRotation = Quaternion.identity;
        private Vector3 m_localScale = new Vector3(1f, 1f, 1f);

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == null) parent = null; // a destroyed parent counts as none
            Vector3 p = position;
            Quaternion r = rotation;
            Vector3 s = lossyScale;
            if ((object)m_parent != null) m_parent.m_children.Remove(this);
            m_parent = parent;
            if ((object)parent != null) parent.m_children.Add(this);
            if (worldPositionStays)
            {
                position = p;
                rotation = r;
                if ((object)parent != null)
                {
                    Vector3 ps = parent.lossyScale;
                    s = new Vector3(s.x / ps.x, s.y / ps.y, s.z / ps.z);
                }
                m_localScale = s;
            }
            EngineHost.RefreshTree(m_gameObject);
        }

        public int childCount { get { return m_children.Count; } }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }

        // Direct children only.
        public Transform Find(string name)
        {
            // A name containing '/' is compared literally here, whereas Unity's Transform.Find
            // treats it as a path down through descendants.
            foreach (Transform child in m_children)
                if (child.name == name) return child;
            return null;
        }

        public IEnumerator GetEnumerator()
        {
            return m_children.ToArray().GetEnumerator();
        }

        public Vector3 localPosition
        {
            get { return m_localPosition; }
            set { m_localPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_localRotation; }
            set { m_localRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_localScale; }
            set { m_localScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_localRotation.eulerAngles; }
            set { m_localRotation = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return (object)m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
            set { m_localPosition = (object)m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return (object)m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
            set { m_localRotation = (object)m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get
            {
                if ((object)m_parent == null) return m_localScale;
                Vector3 ps = m_parent.lossyScale;
                return new Vector3(ps.x * m_localScale.x, ps.y * m_localScale.y, ps.z * m_localScale.z);
            }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 scaled = new Vector3(point.x * m_localScale.x, point.y * m_localScale.y, point.z * m_localScale.z);
            Vector3 v = m_localPosition + m_localRotation * scaled;
            return (object)m_parent == null ? v : m_parent.TransformPoint(v);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            if ((object)m_parent != null) position = m_parent.InverseTransformPoint(position);
            Vector3 v = Quaternion.Inverse(m_localRotation) * (position - m_localPosition);
            return new Vector3(v.x / m_localScale.x, v.y / m_localScale.y, v.z / m_localScale.z);
        }
    }

    /// <summary>
    /// The body is empty, so this stub has none of the anchors, pivot or size that Unity's
    /// RectTransform provides.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        internal RectTransform()
        {
        }
    }
}

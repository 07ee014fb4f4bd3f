// Stand-in of the PathCreation package (Path Creator): a PathCreator holds a list of points in its
// own local space, and its VertexPath is the straight-line path through them in world space
// (length, point and rotation at a distance, closest distance along the path).
using UnityEngine;

namespace PathCreation
{
    // What a distance outside 0..length means: Loop wraps.
    public enum EndOfPathInstruction
    {
        Loop
    }

    public class PathCreator : MonoBehaviour
    {
        Vector3[] m_localPoints = new Vector3[0];

        // The stand-in's own way to shape the path (the package draws it in the editor).
        public void SetPoints(params Vector3[] localPoints)
        {
            m_localPoints = localPoints;
        }

        // Built from the current transform, so a moved or copied creator gives its own path.
        public VertexPath path
        {
            get { return new VertexPath(m_localPoints, transform); }
        }
    }

    public class VertexPath
    {
        readonly Vector3[] m_points;
        // m_cumulative[i] is the distance along the path from the first point to point i.
        readonly float[] m_cumulative;

        public VertexPath(Vector3[] localPoints, Transform space)
        {
            m_points = new Vector3[localPoints.Length];
            m_cumulative = new float[localPoints.Length];
            for (int i = 0; i < localPoints.Length; i++)
            {
                m_points[i] = space.TransformPoint(localPoints[i]);
                if (i > 0)
                    m_cumulative[i] = m_cumulative[i - 1] + (m_points[i] - m_points[i - 1]).magnitude;
            }
        }

        public float length
        {
            get { return m_cumulative[m_cumulative.Length - 1]; }
        }

        public Vector3 GetPointAtDistance(float dst, EndOfPathInstruction endOfPathInstruction = EndOfPathInstruction.Loop)
        {
            float d = OnPath(dst, endOfPathInstruction);
            int i = SegmentAt(d);
            float segment = m_cumulative[i + 1] - m_cumulative[i];
            float t = segment > 0 ? (d - m_cumulative[i]) / segment : 0;
            return Vector3.Lerp(m_points[i], m_points[i + 1], t);
        }

        // Faces along the segment at that distance, with up as the world's up.
        public Quaternion GetRotationAtDistance(float dst, EndOfPathInstruction endOfPathInstruction = EndOfPathInstruction.Loop)
        {
            int i = SegmentAt(OnPath(dst, endOfPathInstruction));
            return Quaternion.LookRotation(m_points[i + 1] - m_points[i]);
        }

        public float GetClosestDistanceAlongPath(Vector3 worldPoint)
        {
            float best = float.MaxValue;
            float bestDistance = 0;
            for (int i = 0; i < m_points.Length - 1; i++)
            {
                Vector3 ab = m_points[i + 1] - m_points[i];
                float sq = ab.sqrMagnitude;
                float t = sq > 0 ? Mathf.Clamp01(Vector3.Dot(worldPoint - m_points[i], ab) / sq) : 0;
                float gap = (m_points[i] + ab * t - worldPoint).sqrMagnitude;
                if (gap < best)
                {
                    best = gap;
                    bestDistance = m_cumulative[i] + t * ab.magnitude;
                }
            }
            return bestDistance;
        }

        float OnPath(float dst, EndOfPathInstruction endOfPathInstruction)
        {
            float len = length;
            switch (endOfPathInstruction)
            {
                case EndOfPathInstruction.Loop:
                    return dst - Mathf.Floor(dst / len) * len;
                default:
                    return Mathf.Clamp(dst, 0, len);
            }
        }

        // Index of the segment [i, i + 1] that holds the distance d (0 <= d <= length).
        int SegmentAt(float d)
        {
            int i = 0;
            while (i < m_points.Length - 2 && m_cumulative[i + 1] < d)
                i++;
            return i;
        }
    }
}

namespace PathCreation.Examples
{
    // The game imports this namespace but uses nothing from it; a namespace needs a type to exist.
    internal static class NamespacePlaceholder
    {
    }
}

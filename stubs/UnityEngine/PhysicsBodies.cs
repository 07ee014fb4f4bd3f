// Stand-in of the Unity engine: rigid bodies and colliders. No physics runs: a Rigidbody holds its
// values and records the forces it is given; PolygonCollider2D tests polygon overlap in world space.
using System;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2,
        FreezeRotation = 112
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }

        // The stand-in's own record (not Unity API): the sum of every force added.
        public Vector3 AddedForce;

        public void AddForce(Vector3 force) { AddedForce += force; }
        public void AddTorque(Vector3 torque) { }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Collider2D : Behaviour
    {
        /// <summary>True when the two shapes overlap in world space (edges cross, or one holds a vertex of the other).</summary>
        public bool IsTouching(Collider2D collider)
        {
            Vector2[] a = WorldShape();
            Vector2[] b = collider.WorldShape();
            for (int i = 0, j = a.Length - 1; i < a.Length; j = i++)
            {
                for (int k = 0, l = b.Length - 1; k < b.Length; l = k++)
                {
                    if (SegmentsIntersect(a[j], a[i], b[l], b[k]))
                        return true;
                }
            }
            return (b.Length > 0 && Contains(a, b[0])) || (a.Length > 0 && Contains(b, a[0]));
        }

        /// <summary>The outline in world space (x, y); a plain Collider2D has none.</summary>
        internal virtual Vector2[] WorldShape() { return new Vector2[0]; }

        private static float Cross(Vector2 o, Vector2 a, Vector2 b)
        {
            return (a.x - o.x) * (b.y - o.y) - (a.y - o.y) * (b.x - o.x);
        }

        private static bool OnSegment(Vector2 p, Vector2 q, Vector2 r)
        {
            return Math.Min(p.x, q.x) <= r.x && r.x <= Math.Max(p.x, q.x) && Math.Min(p.y, q.y) <= r.y && r.y <= Math.Max(p.y, q.y);
        }

        // Segments p1-p2 and p3-p4 share a point (touching ends count).
        private static bool SegmentsIntersect(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
        {
            float d1 = Cross(p3, p4, p1);
            float d2 = Cross(p3, p4, p2);
            float d3 = Cross(p1, p2, p3);
            float d4 = Cross(p1, p2, p4);
            if (((d1 > 0f && d2 < 0f) || (d1 < 0f && d2 > 0f)) && ((d3 > 0f && d4 < 0f) || (d3 < 0f && d4 > 0f)))
                return true;
            return (d1 == 0f && OnSegment(p3, p4, p1)) || (d2 == 0f && OnSegment(p3, p4, p2))
                || (d3 == 0f && OnSegment(p1, p2, p3)) || (d4 == 0f && OnSegment(p1, p2, p4));
        }

        // Even-odd test of point p against the polygon.
        private static bool Contains(Vector2[] polygon, Vector2 p)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
            {
                if ((polygon[i].y > p.y) != (polygon[j].y > p.y)
                    && p.x < (polygon[j].x - polygon[i].x) * (p.y - polygon[i].y) / (polygon[j].y - polygon[i].y) + polygon[i].x)
                    inside = !inside;
            }
            return inside;
        }
    }

    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = new Vector2[0];

        internal override Vector2[] WorldShape()
        {
            Vector2[] world = new Vector2[points.Length];
            for (int i = 0; i < points.Length; i++)
                world[i] = transform.TransformPoint(new Vector3(points[i].x, points[i].y, 0f));
            return world;
        }
    }
}

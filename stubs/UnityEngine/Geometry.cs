// Stand-in of the Unity engine: Ray, Plane, Rect, RaycastHit and Physics (a raycast that finds nothing).
namespace UnityEngine
{
    public struct Ray
    {
        private Vector3 m_origin;
        private Vector3 m_direction;

        /// <summary>The direction is stored normalized.</summary>
        public Ray(Vector3 origin, Vector3 direction)
        {
            m_origin = origin;
            m_direction = direction.normalized;
        }

        public Vector3 origin { get { return m_origin; } set { m_origin = value; } }
        public Vector3 direction { get { return m_direction; } set { m_direction = value.normalized; } }

        public Vector3 GetPoint(float distance) { return m_origin + m_direction * distance; }
    }

    public struct Plane
    {
        private Vector3 m_normal;
        private float m_distance;

        public Plane(Vector3 inNormal, Vector3 inPoint)
        {
            m_normal = inNormal.normalized;
            m_distance = -Vector3.Dot(m_normal, inPoint);
        }

        public Plane(Vector3 inNormal, float d)
        {
            m_normal = inNormal.normalized;
            m_distance = d;
        }

        /// <summary>
        /// enter = distance along the ray to the plane; true only when the plane lies ahead.
        /// A ray parallel to the plane gives false with enter 0.
        /// </summary>
        public bool Raycast(Ray ray, out float enter)
        {
            float vdot = Vector3.Dot(ray.direction, m_normal);
            float ndot = -Vector3.Dot(ray.origin, m_normal) - m_distance;
            if (Mathf.Approximately(vdot, 0f))
            {
                enter = 0f;
                return false;
            }
            enter = ndot / vdot;
            return enter > 0f;
        }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float x { get; set; }
        public float y { get; set; }
        public float width { get; set; }
        public float height { get; set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
    }

    public static class Physics
    {
        /// <summary>There is no physics scene: the ray hits nothing, hitInfo stays default.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
    }
}

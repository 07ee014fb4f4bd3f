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

        public Vector3 origin { get { return m_origin; } }
        public Vector3 direction { get { return m_direction; } }
    }

    public struct Plane
    {
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; }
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

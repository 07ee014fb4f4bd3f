// Stand-in of the Unity engine: Camera. main is the first enabled camera on an active object;
// ScreenPointToRay casts a perspective ray from the camera's transform.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private const float NearClipPlane = 0.3f;

        public float fieldOfView { get; } = 60f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineHost.s_objects)
                {
                    if (go.m_destroyed || !go.activeInHierarchy) continue;
                    foreach (Component c in go.m_components)
                    {
                        Camera cam = c as Camera;
                        if ((object)cam != null && cam.m_enabled) return cam;
                    }
                }
                return null;
            }
        }

        // Vertical field of view over Screen.height; the ray starts on the near plane.
        public Ray ScreenPointToRay(Vector3 position)
        {
            float w = Screen.width;
            float h = Screen.height;
            float tan = (float)Math.Tan(fieldOfView * 0.5 * Math.PI / 180.0);
            Vector3 local = new Vector3((2f * position.x / w - 1f) * tan * w / h, (2f * position.y / h - 1f) * tan, 1f);
            Transform t = transform;
            Quaternion r = t.rotation;
            return new Ray(t.position + r * (local * NearClipPlane), r * local);
        }
    }
}

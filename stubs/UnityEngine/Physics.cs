// Stand-in for the Unity engine's colliders, cameras and ray casts: box colliders only, and a
// camera that casts straight rays (orthographic). Unity is not rebuilt here.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        /// <summary>
        /// Where the ray enters the box around this transform's position, if it does.
        /// </summary>
        internal bool Hit(Ray ray, out float distance)
        {
            float near = 0, far = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] c = { transform.position.x, transform.position.y, transform.position.z }, h = { size.x / 2, size.y / 2, size.z / 2 };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-6f)
                {
                    if (Math.Abs(o[i] - c[i]) > h[i])
                    {
                        near = far + 1;
                    }
                    continue;
                }
                float t1 = (c[i] - h[i] - o[i]) / d[i], t2 = (c[i] + h[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest active, enabled box collider on a layer of layerMask that the ray crosses
        /// within maxDistance.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask = ~0)
        {
            hitInfo = default;
            foreach (BoxCollider box in PlayerLoop.objects.Where(o => o.activeInHierarchy && (layerMask & 1 << o.layer) != 0).SelectMany(o => o.components).OfType<BoxCollider>())
            {
                if (box.enabled && box.Hit(ray, out float distance) && distance <= maxDistance && (!hitInfo.collider || distance < hitInfo.distance))
                {
                    hitInfo = new RaycastHit { collider = box, distance = distance };
                }
            }
            return hitInfo.collider;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The active camera tagged "MainCamera".
        /// </summary>
        public static Camera main => PlayerLoop.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);

        /// <summary>
        /// A straight ray along the camera's facing, from the screen point taken as world units
        /// across the camera.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position + transform.rotation * new Vector3(position.x, position.y, 0), transform.forward);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return Quaternion.Inverse(transform.rotation) * (position - transform.position);
        }
    }
}

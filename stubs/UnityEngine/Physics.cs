// Stand-in for Unity (UnityEngine): plain physics, world-aligned boxes with overlap tests and raycasts; loose rigidbodies fall.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        /// <summary>
        /// Min and Max ignore the transform's rotation and scale, so every box stays world-aligned,
        /// unlike Unity, whose BoxCollider turns and scales with its transform.
        /// </summary>
        internal Vector3 Min => transform.position + center - size / 2;
        internal Vector3 Max => transform.position + center + size / 2;

        internal bool Overlaps(BoxCollider o)
        {
            Vector3 a0 = Min, a1 = Max, b0 = o.Min, b1 = o.Max;
            return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y && a0.z < b1.z && b0.z < a1.z;
        }
    }

    /// <summary>On an object with no parent: it falls under gravity until it reaches the ground, y 0.</summary>
    public class Rigidbody : Component
    {
        internal float fallSpeed;
    }

    public class Collision
    {
        internal Collision(Collider other) { collider = other; }
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The nearest box the ray enters; a box that holds the origin is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = maxDistance;
            bool found = false;
            // Only box colliders are tested here, while Unity's raycast meets every collider
            // shape.
            foreach (BoxCollider box in Engine.ActiveBoxes())
            {
                float t = Enter(origin, d, box.Min, box.Max);
                if (t > 0 && t <= best)
                {
                    best = t;
                    found = true;
                    hitInfo = new RaycastHit { collider = box, point = origin + d * t, distance = t };
                }
            }
            return found;
        }

        static float Enter(Vector3 o, Vector3 d, Vector3 min, Vector3 max)
        {
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-9f)
                {
                    if (os[i] < lo[i] || os[i] > hi[i]) return -1;
                    continue;
                }
                float t1 = (lo[i] - os[i]) / ds[i], t2 = (hi[i] - os[i]) / ds[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : -1;
        }
    }
}

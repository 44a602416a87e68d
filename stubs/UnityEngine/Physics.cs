// Stand-in for the Unity engine's physics: axis-aligned box colliders, ray and line casts, trigger and collision messages, plain rigidbodies.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public abstract class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;
        internal abstract Vector3 extents { get; }
        /// <summary>
        /// Bounds are boxes along the world axes with rotation and scale ignored, so a capsule or a
        /// turned box is tested as an upright box, unlike Unity's shaped colliders that turn with
        /// the transform.
        /// </summary>
        internal Vector3 min => transform.TransformPoint(center) - extents;
        internal Vector3 max => transform.TransformPoint(center) + extents;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        internal override Vector3 extents => size / 2;
    }

    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2;
        internal override Vector3 extents => new Vector3(radius, height / 2, radius);
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity = true;
        public Vector3 velocity;
        /// <summary>
        /// Force goes straight into velocity, unlike Unity, where AddForce divides by mass and
        /// scales by the physics step.
        /// </summary>
        public void AddForce(Vector3 force) => velocity += force;
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    public class Collision
    {
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders()
        {
            List<Collider> found = new List<Collider>();
            foreach (Object o in Object.FindObjectsOfType(typeof(Collider)))
                if (((Collider)o).enabled)
                    found.Add((Collider)o);
            return found;
        }

        static float Axis(Vector3 v, int i) => i == 0 ? v.x : i == 1 ? v.y : v.z;

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
        {
            direction = direction.normalized;
            hitInfo = default;
            bool found = false;
            foreach (Collider c in Colliders())
            {
                Vector3 min = c.min, max = c.max;
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                int axis = 0;
                bool inside = true, miss = false;
                for (int i = 0; i < 3; i++)
                {
                    float o = Axis(origin, i), d = Axis(direction, i), lo = Axis(min, i), hi = Axis(max, i);
                    inside &= o > lo && o < hi;
                    if (Math.Abs(d) < 1e-8f)
                    {
                        miss |= o < lo || o > hi;
                        continue;
                    }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    if (Math.Min(t1, t2) > near)
                    {
                        near = Math.Min(t1, t2);
                        axis = i;
                    }
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (inside || miss || near > far || near < 0 || near > maxDistance || (found && near >= hitInfo.distance))
                    continue;
                found = true;
                float sign = Axis(direction, axis) > 0 ? -1 : 1;
                hitInfo = new RaycastHit
                {
                    collider = c,
                    point = origin + direction * near,
                    normal = new Vector3(axis == 0 ? sign : 0, axis == 1 ? sign : 0, axis == 2 ? sign : 0),
                    distance = near
                };
            }
            return found;
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) => Raycast(start, end - start, out hitInfo, (end - start).magnitude);

        internal static void Step()
        {
            List<Collider> colliders = Colliders();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
                    if (a.gameObject == b.gameObject || amin.x >= bmax.x || bmin.x >= amax.x || amin.y >= bmax.y || bmin.y >= amax.y || amin.z >= bmax.z || bmin.z >= amax.z)
                        continue;
                    now.Add((a, b));
                    bool was = touching.Contains((a, b));
                    // Messages go to any overlapping pair, unlike Unity, which needs a Rigidbody
                    // on one of them; no Exit messages or OnCollisionStay are sent here and
                    // overlapping bodies are not pushed apart.
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.gameObject.SendMessage(was ? "OnTriggerStay" : "OnTriggerEnter", b);
                        b.gameObject.SendMessage(was ? "OnTriggerStay" : "OnTriggerEnter", a);
                    }
                    else if (!was)
                    {
                        a.gameObject.SendMessage("OnCollisionEnter", new Collision());
                        b.gameObject.SendMessage("OnCollisionEnter", new Collision());
                    }
                }
            touching = now;
        }
    }
}

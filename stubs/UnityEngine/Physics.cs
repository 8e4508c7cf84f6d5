// Stand-in for Unity's physics: Rigidbody integration, axis-aligned box and sphere colliders,
// collision and trigger messages, Physics.Raycast and Physics.OverlapSphere.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Moves Rigidbody objects by simple Euler steps, then tests each pair of live colliders as
    /// axis-aligned boxes or spheres. It compares the touching pairs with the previous step's set
    /// to send Enter, Stay or Exit messages through Engine. Raycast and OverlapSphere query the
    /// same live collider list.
    /// </summary>
    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
    }

    public class Rigidbody : Component
    {
        public float mass = 1f, drag = 0f, angularDrag = 0.05f;
        public bool useGravity = true, isKinematic = false;
        public Vector3 velocity, angularVelocity;
        Vector3 force, torque;

        public void AddRelativeForce(Vector3 f) => force += transform.rotation * f;
        public void AddRelativeTorque(Vector3 t) => torque += transform.rotation * t;
        public void AddRelativeTorque(float x, float y, float z) => AddRelativeTorque(new Vector3(x, y, z));

        internal void Integrate(float dt)
        {
            if (!isKinematic)
            {
                velocity += (force / mass + (useGravity ? Physics.gravity : Vector3.zero)) * dt;
                velocity *= Mathf.Clamp01(1 - drag * dt);
                // Torque is divided by mass, where Unity uses the body's inertia tensor.
                angularVelocity += torque / mass * dt;
                angularVelocity *= Mathf.Clamp01(1 - angularDrag * dt);
                // Position moves with no collision response, so bodies pass through each other and
                // touching only yields messages, unlike Unity, which pushes them apart.
                transform.position += velocity * dt;
                float w = angularVelocity.magnitude;
                if (w > 0) transform.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
            }
            force = torque = Vector3.zero;
        }
    }

    public abstract class Collider : Component
    {
        public bool isTrigger;
        public bool enabled { get; set; } = true;
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody>() is Rigidbody r && r) return r;
                return null;
            }
        }
        internal abstract void Bounds(out Vector3 min, out Vector3 max);
        internal virtual Vector3 ClosestPoint(Vector3 p)
        {
            Bounds(out var min, out var max);
            return new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            // The box follows position and scale but not rotation, so it stays aligned with the
            // world axes, unlike Unity's, which turns with the transform.
            Vector3 c = transform.TransformPoint(center), s = transform.lossyScale;
            Vector3 e = new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), Mathf.Abs(size.z * s.z)) * 0.5f;
            min = c - e; max = c + e;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal Vector3 WorldCenter => transform.TransformPoint(center);
        internal float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); } }
        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 e = Vector3.one * WorldRadius;
            min = WorldCenter - e; max = WorldCenter + e;
        }
        internal override Vector3 ClosestPoint(Vector3 p)
        {
            Vector3 d = p - WorldCenter;
            return d.magnitude <= WorldRadius ? p : WorldCenter + d.normalized * WorldRadius;
        }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        public const int DefaultRaycastLayers = ~(1 << 2);
        static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        static List<Collider> Live() => Engine.objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();

        static bool Touching(Collider a, Collider b)
        {
            if (a is SphereCollider sa) return (b.ClosestPoint(sa.WorldCenter) - sa.WorldCenter).sqrMagnitude <= sa.WorldRadius * sa.WorldRadius;
            if (b is SphereCollider) return Touching(b, a);
            a.Bounds(out var amin, out var amax);
            b.Bounds(out var bmin, out var bmax);
            return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
        }

        internal static void Reset() => contacts.Clear();

        // One physics step: bodies move, then pairs that start, keep or stop touching get their messages.
        internal static void Step(float dt)
        {
            foreach (var o in Engine.objects.Where(o => o.activeInHierarchy).ToList())
                foreach (var r in o.components.OfType<Rigidbody>().ToList()) r.Integrate(dt);
            var live = Live();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if ((ra == null && rb == null) || (ra != null && ra == rb)) continue;
                    if (Touching(a, b)) now.Add((a, b));
                }
            foreach (var p in now) Send(p, contacts.Contains(p) ? "Stay" : "Enter");
            foreach (var p in contacts.ToList())
                if (!now.Contains(p) && p.Item1 && p.Item2 && p.Item1.gameObject.activeInHierarchy && p.Item2.gameObject.activeInHierarchy)
                    Send(p, "Exit");
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static void Send((Collider a, Collider b) p, string phase)
        {
            if (p.a.isTrigger || p.b.isTrigger)
            {
                Engine.SendEvent(p.a.gameObject, "OnTrigger" + phase, p.b);
                Engine.SendEvent(p.b.gameObject, "OnTrigger" + phase, p.a);
                return;
            }
            Engine.SendEvent(p.a.gameObject, "OnCollision" + phase, new Collision { collider = p.b });
            Engine.SendEvent(p.b.gameObject, "OnCollision" + phase, new Collision { collider = p.a });
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = maxDistance;
            bool found = false;
            foreach (var c in Live())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0 || !Entry(c, origin, d, out float t) || t > best) continue;
                best = t; found = true;
                hitInfo = new RaycastHit { point = origin + d * t, collider = c };
            }
            return found;
        }

        // Where the ray enters the collider; a ray that starts inside does not hit it.
        static bool Entry(Collider c, Vector3 o, Vector3 d, out float t)
        {
            t = 0;
            if (c is SphereCollider s)
            {
                Vector3 m = o - s.WorldCenter;
                float b = Vector3.Dot(m, d), cc = m.sqrMagnitude - s.WorldRadius * s.WorldRadius, disc = b * b - cc;
                if (cc <= 0 || disc < 0) return false;
                t = -b - Mathf.Sqrt(disc);
                return t >= 0;
            }
            c.Bounds(out var min, out var max);
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(ds[i]) < 1E-9f)
                {
                    if (os[i] < mins[i] || os[i] > maxs[i]) return false;
                    continue;
                }
                float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
            }
            t = near;
            return near <= far && near > 0;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = ~0) =>
            Live().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && (c.ClosestPoint(position) - position).sqrMagnitude <= radius * radius).ToArray();
    }
}

// Stand-in for Unity's 2D physics, kept plain: bodies move by velocity, gravity and forces; a dynamic body stops at the
// first non-trigger collider in its way; OnCollisionEnter2D/Exit2D and OnTriggerEnter2D/Exit2D go to both objects.
// Queries (OverlapPoint, GetRayIntersection, the mouse) test the enabled colliders of active objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1 }
    public enum ForceMode2D { Force = 0, Impulse = 1 }

    [Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4 }

    public class Collision2D
    {
        internal Collision2D(Collider2D other) { collider = other; }
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform => collider == null ? null : collider.transform;
    }

    public class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType { get; set; }
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public float mass { get; set; } = 1f;
        public float angularDrag { get; set; } = 0.05f;
        public RigidbodyConstraints2D constraints { get; set; }
        public PhysicsMaterial2D sharedMaterial { get; set; }

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (bodyType != RigidbodyType2D.Dynamic) return;
            float k = (mode == ForceMode2D.Force ? EngineHost.FrameStep : 1f) / Math.Max(mass, 0.0001f);
            velocity = new Vector2(velocity.x + force.x * k, velocity.y + force.y * k);
        }

        internal void Move(float dt, List<Collider2D> all, Dictionary<Collider2D, Rigidbody2D> body)
        {
            bool dynamic = bodyType == RigidbodyType2D.Dynamic;
            // Gravity here is a fixed 9.81 straight down, scaled by gravityScale, whereas Unity
            // takes it from the settable Physics2D.gravity vector.
            float vx = velocity.x, vy = velocity.y - (dynamic ? 9.81f * gravityScale * dt : 0f);
            if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0) vx = 0f;
            if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0) vy = 0f;
            velocity = new Vector2(vx, vy);
            if (vx == 0f && vy == 0f) return;
            var start = transform.position;
            var step = new Vector3(vx * dt, vy * dt, 0f);
            transform.position = start + step;
            if (!dynamic) return;
            // Colliders it already overlapped do not stop it (it may leave them); the first new one does.
            var mine = all.Where(c => !c.isTrigger && body[c] == this).ToList();
            var others = all.Where(c => !c.isTrigger && body[c] != this).ToList();
            var inside = Overlaps(mine, others, start);
            bool Blocked(Vector3 at) => Overlaps(mine, others, at).Except(inside).Any();
            if (!Blocked(start + step)) return;
            // A blocked move is bisected ten times to the last free fraction, and the body then
            // stops with zero velocity; Unity instead resolves the contact, so here a body neither
            // bounces nor keeps its velocity along the surface, and mass and sharedMaterial play
            // no part.
            float free = 0f, hit = 1f;
            for (int i = 0; i < 10; i++)
            {
                float mid = (free + hit) / 2;
                if (Blocked(start + step * mid)) hit = mid; else free = mid;
            }
            transform.position = start + step * free;
            velocity = Vector2.zero;
        }

        List<Collider2D> Overlaps(List<Collider2D> mine, List<Collider2D> others, Vector3 at)
        {
            transform.position = at;
            // Blocking is tested on the colliders' axis-aligned bounds, not on their shapes as in
            // Unity.
            return others.Where(o => mine.Any(m => !Physics2D.Ignored(m, o) && Geo.Overlap2D(m.bounds, o.bounds, 0f))).ToList();
        }
    }

    public static class Physics2D
    {
        static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();
        static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        const float Touch = 0.002f;

        internal static void Reset() { ignored.Clear(); ignoredLayers.Clear(); contacts.Clear(); }

        static (T, T) Pair<T>(T a, T b, Func<T, int> key) => key(a) <= key(b) ? (a, b) : (b, a);

        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore = true)
        {
            var p = Pair(collider1, collider2, c => c.id);
            if (ignore) ignored.Add(p); else ignored.Remove(p);
        }

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            var p = Pair(layer1, layer2, l => l);
            if (ignore) ignoredLayers.Add(p); else ignoredLayers.Remove(p);
        }

        internal static bool Ignored(Collider2D a, Collider2D b) =>
            ignored.Contains(Pair(a, b, c => c.id)) || ignoredLayers.Contains(Pair(a.gameObject.layer, b.gameObject.layer, l => l));

        internal static List<Collider2D> Colliders() => Engine.All<Collider2D>().Where(c => !c.destroyed && c.Live).ToList();

        public static Collider2D OverlapPoint(Vector2 point, int layerMask, float minDepth, float maxDepth) =>
            Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0)
                .Select(c => (c, z: c.transform.position.z))
                .Where(x => x.z >= minDepth && x.z <= maxDepth && x.c.Contains(new Vector3(point.x, point.y, x.z)))
                .OrderBy(x => x.z).Select(x => x.c).FirstOrDefault();

        public static RaycastHit2D GetRayIntersection(Ray ray, float distance, int layerMask) =>
            new RaycastHit2D { collider = Hit(ray, distance, layerMask) };

        // The collider nearest along the ray whose shape holds the ray's point at the collider's z-plane.
        internal static Collider2D Hit(Ray ray, float distance, int layerMask, List<Collider2D> all = null)
        {
            Collider2D best = null;
            float bestT = distance;
            Vector3 o = ray.origin, d = ray.direction;
            if (Math.Abs(d.z) < 1e-6f) return null;
            foreach (var c in all ?? Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float t = (c.transform.position.z - o.z) / d.z;
                if (t < 0f || t > bestT) continue;
                if (c.Contains(o + d * t)) { best = c; bestT = t; }
            }
            return best;
        }

        // The mouse rule: cameras by depth, highest first; the first whose ray hits a collider of its culling mask (never layer 2).
        internal static Collider2D UnderMouse()
        {
            var all = Colliders();
            return Engine.All<Camera>().Where(c => c.Live && c.targetTexture == null).OrderByDescending(c => c.depth)
                .Select(c => Hit(c.ScreenPointToRay(Input.mousePosition), float.PositiveInfinity, c.cullingMask & ~(1 << 2), all))
                .FirstOrDefault(c => c != null);
        }

        internal static void Step(float dt)
        {
            var bodies = Engine.All<Rigidbody2D>().Where(b => !b.destroyed && b.gameObject.activeInHierarchy).ToList();
            // nothing moving and no trigger: no body moves and no contact can begin
            if (contacts.Count == 0 && (bodies.Count == 0 || bodies.All(b => b.bodyType == RigidbodyType2D.Kinematic && b.velocity == Vector2.zero)
                && !Engine.All<Collider2D>().Any(c => c.isTrigger && !c.destroyed && c.Live))) return;
            var all = Colliders();
            var body = all.ToDictionary(c => c, c => c.Body());
            foreach (var rb in bodies) rb.Move(dt, all, body);
            var now = new HashSet<(Collider2D, Collider2D)>();
            // a contact needs a trigger or a dynamic body on one side: only such colliders are paired with the others
            var movers = all.Where(c => c.isTrigger || body[c]?.bodyType == RigidbodyType2D.Dynamic).ToList();
            var boxes = movers.Count == 0 ? null : all.ToDictionary(c => c, c => c.bounds);
            foreach (var a in movers)
            {
                foreach (var b in all)
                {
                    var (ra, rb) = (body[a], body[b]);
                    if (a == b || ra == rb) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    bool moving = ra?.bodyType == RigidbodyType2D.Dynamic || rb?.bodyType == RigidbodyType2D.Dynamic;
                    // Contacts, like blocking, come from bounds, here overlapping within the Touch
                    // margin, not from the colliders' actual shapes as in Unity.
                    if ((trigger ? Geo.Overlap2D(boxes[a], boxes[b], 0f) : moving && Geo.Overlap2D(boxes[a], boxes[b], Touch)) && !Ignored(a, b)) now.Add(Pair(a, b, c => c.id));
                }
            }
            foreach (var p in now.Except(contacts).ToList()) Notify(p, "Enter");
            foreach (var p in contacts.Except(now).ToList()) Notify(p, "Exit");
            contacts = now;
        }

        static void Notify((Collider2D a, Collider2D b) p, string phase)
        {
            if (p.a.destroyed || p.b.destroyed) return;
            bool trigger = p.a.isTrigger || p.b.isTrigger;
            var name = (trigger ? "OnTrigger" : "OnCollision") + phase + "2D";
            Engine.Send(p.a.gameObject, name, trigger ? p.b : (object)new Collision2D(p.b), true, SendMessageOptions.DontRequireReceiver);
            Engine.Send(p.b.gameObject, name, trigger ? p.a : (object)new Collision2D(p.a), true, SendMessageOptions.DontRequireReceiver);
        }
    }
}

// Stand-in for Unity's colliders: 2D box/circle/polygon shapes in world space (with scale and rotation), and the 3D MeshCollider's bounds.
using System;

namespace UnityEngine
{
    public class PhysicsMaterial2D : Object { }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    // Created by CreatePrimitive(Quad): a unit quad.
    public class MeshCollider : Collider
    {
        public override Bounds bounds => Geo.WorldBox(transform, Vector3.zero, new Vector3(1f, 1f, 0f));
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public PhysicsMaterial2D sharedMaterial { get; set; }
        public Vector2 offset { get; set; }

        public abstract Bounds bounds { get; }

        // Whether the world point lies inside the shape (x and y; the shape lies in its object's plane).
        internal abstract bool Contains(Vector3 worldPoint);

        internal bool Live => enabled && gameObject.activeInHierarchy;

        internal Rigidbody2D Body()
        {
            for (var t = transform; t != null; t = t.parentT)
            {
                var rb = t.go.GetComponent<Rigidbody2D>();
                if (rb != null) return rb;
            }
            return null;
        }

        internal Bounds? SpriteBox() => GetComponent<SpriteRenderer>()?.sprite?.bounds;
    }

    // Added to an object with a sprite, the box takes the sprite's size, as in Unity.
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);

        internal override void OnAdded()
        {
            if (SpriteBox() is Bounds b) { size = b.size; offset = b.center; }
        }

        public override Bounds bounds => Geo.WorldBox(transform, offset, size);

        internal override bool Contains(Vector3 p)
        {
            var local = transform.InverseTransformPoint(p);
            return Math.Abs(local.x - offset.x) <= size.x / 2 && Math.Abs(local.y - offset.y) <= size.y / 2;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal override void OnAdded()
        {
            if (SpriteBox() is Bounds b) { radius = Math.Max(b.extents.x, b.extents.y); offset = b.center; }
        }

        float WorldRadius => radius * Math.Max(Math.Abs(transform.lossyScale.x), Math.Abs(transform.lossyScale.y));

        public override Bounds bounds => new Bounds(transform.TransformPoint(offset), new Vector3(WorldRadius * 2, WorldRadius * 2, 0f));

        internal override bool Contains(Vector3 p)
        {
            var c = transform.TransformPoint(offset);
            float dx = p.x - c.x, dy = p.y - c.y;
            return dx * dx + dy * dy <= WorldRadius * WorldRadius;
        }
    }

    // Unity traces the sprite's outline; here the shape is the sprite's rectangle (a unit square without a sprite).
    public class PolygonCollider2D : Collider2D
    {
        Bounds Local => SpriteBox() ?? new Bounds(Vector3.zero, new Vector3(1f, 1f, 0f));

        public override Bounds bounds => Geo.WorldBox(transform, Local.center, Local.size);

        internal override bool Contains(Vector3 p)
        {
            var local = transform.InverseTransformPoint(p);
            var b = Local;
            return Math.Abs(local.x - b.center.x) <= b.extents.x && Math.Abs(local.y - b.center.y) <= b.extents.y;
        }
    }
}

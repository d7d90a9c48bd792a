// Stand-in helper (no Unity counterpart): vector and rotation arithmetic the engine stand-in needs internally.
using System;

namespace UnityEngine
{
    internal static class Geo
    {
        internal static Vector3 Mul(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

        internal static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z));

        static float Div(float a, float b) => b == 0f ? 0f : a / b;

        internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        // World-space axis-aligned box of a local box (centre, size) seen through a transform.
        internal static Bounds WorldBox(Transform t, Vector3 center, Vector3 size)
        {
            var r = t.localRotation;
            if (t.parentT == null && r.x == 0f && r.y == 0f && r.z == 0f) // unrotated root: scale and move only
            {
                var s = Mul(t.localScale, size);
                return new Bounds(t.localPosition + Mul(t.localScale, center), new Vector3(MathF.Abs(s.x), MathF.Abs(s.y), MathF.Abs(s.z)));
            }
            Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
            for (int i = 0; i < 8; i++)
            {
                var corner = new Vector3(center.x + size.x * ((i & 1) - 0.5f), center.y + size.y * (((i >> 1) & 1) - 0.5f), center.z + size.z * (((i >> 2) & 1) - 0.5f));
                var w = t.TransformPoint(corner);
                min = new Vector3(MathF.Min(min.x, w.x), MathF.Min(min.y, w.y), MathF.Min(min.z, w.z));
                max = new Vector3(MathF.Max(max.x, w.x), MathF.Max(max.y, w.y), MathF.Max(max.z, w.z));
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }

        // 2D overlap of two boxes (x and y only), each grown by margin.
        internal static bool Overlap2D(Bounds a, Bounds b, float margin) =>
            a.min.x - margin <= b.max.x && b.min.x - margin <= a.max.x && a.min.y - margin <= b.max.y && b.min.y - margin <= a.max.y;
    }
}

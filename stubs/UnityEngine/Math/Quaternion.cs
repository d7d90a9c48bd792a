// Stand-in for Unity's Quaternion and Matrix4x4: rotations (Euler in degrees, Unity's Z-X-Y order) and TRS matrices.
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		static Quaternion AxisAngle(Vector3 axis, float degrees)
		{
			float h = degrees * Mathf.Deg2Rad * 0.5f, s = MathF.Sin(h);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(h));
		}

		public static Quaternion Euler(float x, float y, float z) =>
			AxisAngle(new Vector3(0f, 1f, 0f), y) * AxisAngle(new Vector3(1f, 0f, 0f), x) * AxisAngle(new Vector3(0f, 0f, 1f), z);
		public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0f) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}

		/// <summary>
		/// A zero forward gives identity here without a message; Unity logs that the look rotation
		/// viewing vector is zero.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			// yaw then pitch so that the local z axis points along forward (up = world up)
			Vector3 f = forward.normalized;
			float yaw = MathF.Atan2(f.x, f.z) * Mathf.Rad2Deg;
			float pitch = -MathF.Asin(Mathf.Clamp(f.y, -1f, 1f)) * Mathf.Rad2Deg;
			return Euler(pitch, yaw, 0f);
		}

		public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float dot = Math.Clamp(from.x * to.x + from.y * to.y + from.z * to.z + from.w * to.w, -1f, 1f);
			if (dot < 0f) { to = new Quaternion(-to.x, -to.y, -to.z, -to.w); dot = -dot; }
			float angle = MathF.Acos(dot) * 2f * Mathf.Rad2Deg;
			if (angle < 1E-03f) return to;
			float t = Math.Min(1f, maxDegreesDelta / angle), half = MathF.Acos(dot), sin = MathF.Sin(half);
			float wa = MathF.Sin((1f - t) * half) / sin, wb = MathF.Sin(t * half) / sin;
			return new Quaternion(from.x * wa + to.x * wb, from.y * wa + to.y * wb, from.z * wa + to.z * wb, from.w * wa + to.w * wb);
		}
	}

	public struct Matrix4x4
	{
		// columns: c0..c2 the rotated and scaled axes, t the translation
		Vector3 c0, c1, c2, t;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4
		{
			c0 = q * new Vector3(s.x, 0f, 0f), c1 = q * new Vector3(0f, s.y, 0f), c2 = q * new Vector3(0f, 0f, s.z), t = pos
		};

		public static Matrix4x4 identity => TRS(Vector3.zero, Quaternion.identity, Vector3.one);

		public Vector3 MultiplyPoint3x4(Vector3 p) => c0 * p.x + c1 * p.y + c2 * p.z + t;
	}
}

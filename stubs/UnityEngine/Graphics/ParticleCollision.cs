// Stand-in for Unity's particle collision module and the 3D BoxCollider it collides with, kept plain: a playing system with
// collision on sends out one particle from its position along its forward at Unity's default start speed (5 units/s); the
// first live collider of collidesWith the particle enters (not one it starts inside) gets OnParticleCollision with the
// system's object, the system's object gets it with the collider's, and the particle dies there (lifetime loss 1), or
// after Unity's default lifetime (5 s).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		public override Bounds bounds => Geo.WorldBox(transform, center, size);
	}

	public sealed partial class ParticleSystem
	{
		const float Speed = 5f, Step = 0.05f;

		bool collides;
		int collidesWith = -1;
		[NonSerialized] bool launched, spent;
		[NonSerialized] Vector3 at, way;
		[NonSerialized] float age;
		[NonSerialized] List<Collider> inside;

		public CollisionModule collision => new CollisionModule(this);

		public struct CollisionModule
		{
			readonly ParticleSystem system;
			internal CollisionModule(ParticleSystem system) { this.system = system; }
			public bool enabled { get => system.collides; set => system.collides = value; }
			public int collidesWith { get => system.collidesWith; set => system.collidesWith = value; }
		}

		// Once a frame: the colliders' boxes taken once, then each flying particle moved in short steps.
		internal static void TickCollisions(float dt)
		{
			List<(Collider c, Bounds b)> live = null;
			foreach (var ps in Engine.All<ParticleSystem>().Where(p => p.collides && !p.spent && !p.destroyed && p.gameObject.activeInHierarchy).ToList())
			{
				live ??= Engine.All<Collider>().Where(c => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy).Select(c => (c, c.bounds)).ToList();
				ps.Fly(dt, live);
			}
		}

		void Fly(float dt, List<(Collider c, Bounds b)> live)
		{
			List<Collider> Under(Vector3 p) => live.Where(x => (collidesWith & (1 << x.c.gameObject.layer)) != 0 && x.b.Contains(p) && x.c.gameObject.activeInHierarchy).Select(x => x.c).ToList();
			if (!launched)
			{
				if (!isPlaying) return;
				(launched, at, way) = (true, transform.position, transform.forward * Speed);
				inside = Under(at);
				return;
			}
			int n = Math.Max(1, (int)Math.Ceiling(Speed * dt / Step));
			for (int i = 0; i < n && !spent && !destroyed; i++)
			{
				at += way * (dt / n);
				var under = Under(at);
				var hit = under.Except(inside).FirstOrDefault();
				inside = under;
				if (hit == null) continue;
				spent = true;
				Engine.Send(gameObject, "OnParticleCollision", hit.gameObject, true, SendMessageOptions.DontRequireReceiver);
				Engine.Send(hit.gameObject, "OnParticleCollision", gameObject, true, SendMessageOptions.DontRequireReceiver);
			}
			age += dt;
			spent |= age >= Lifetime;
		}
	}
}

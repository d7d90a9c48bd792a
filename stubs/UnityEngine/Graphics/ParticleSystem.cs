// Stand-in for Unity's ParticleSystem: play state only. It plays from time 0 (Unity's playOnAwake) or from Play();
// a looping system plays until Stop(), one with loop off for Unity's default 5 s duration; its particles then
// live 5 s more (Unity's default lifetime) unless cleared.
namespace UnityEngine
{
	public enum ParticleSystemGradientMode { Color, Gradient, TwoColors, TwoGradients, RandomColor }

	public struct ParticleCollisionEvent { }

	public sealed partial class ParticleSystem : Component
	{
		const float Duration = 5f, Lifetime = 5f;

		bool playing = true, particles = true;
		float playStart, emitEnd = float.PositiveInfinity;
		MinMaxGradient gradient = new MinMaxGradient(Color.white);

		public bool loop { get; set; } = true;

		public MainModule main => new MainModule(this);

		public Color startColor { get => gradient.colorMax; set => gradient = new MinMaxGradient(value); }

		public bool isPlaying
		{
			get
			{
				if (playing && !loop && Time.time >= playStart + Duration) { playing = false; emitEnd = playStart + Duration; }
				return playing;
			}
		}

		public bool IsAlive() => isPlaying || (particles && Time.time < emitEnd + Lifetime);

		public void Play() { playing = particles = true; playStart = Time.time; emitEnd = float.PositiveInfinity; }
		public void Stop() { if (isPlaying) { playing = false; emitEnd = Time.time; } }
		public void Clear() => particles = playing;

		public struct MainModule
		{
			readonly ParticleSystem system;
			internal MainModule(ParticleSystem system) { this.system = system; }
			public MinMaxGradient startColor { get => system.gradient; set => system.gradient = value; }
		}

		public struct MinMaxGradient
		{
			public ParticleSystemGradientMode mode;
			public Color colorMin, colorMax;

			public MinMaxGradient(Color color) { mode = ParticleSystemGradientMode.Color; colorMin = colorMax = color; }
			public MinMaxGradient(Color min, Color max) { mode = ParticleSystemGradientMode.TwoColors; colorMin = min; colorMax = max; }

			public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
		}
	}
}

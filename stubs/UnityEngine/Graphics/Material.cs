// Stand-in for Unity's Material, Shader, Font, Light and the text enums: materials keep their properties in dictionaries.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum TextAlignment { Left, Center, Right }
	public enum LightType { Spot, Directional, Point }

	public class Shader : Object
	{
		/// <summary>
		/// This stub returns a new Shader for any name. Unity returns null when no shader has that
		/// name.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Font : Object { }

	public class Material : Object
	{
		internal readonly Dictionary<string, object> props = new Dictionary<string, object>();
		readonly Dictionary<string, string> tags = new Dictionary<string, string>();
		readonly HashSet<string> keywords = new HashSet<string>();

		public Shader shader { get; set; }
		public int renderQueue { get; set; } = -1;

		public Material(Shader shader) { this.shader = shader; props["_Color"] = Color.white; }
		public Material(Material source)
		{
			shader = source.shader; renderQueue = source.renderQueue; name = source.name;
			props = new Dictionary<string, object>(source.props);
			tags = new Dictionary<string, string>(source.tags);
			keywords = new HashSet<string>(source.keywords);
		}

		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public Texture mainTexture { get => props.TryGetValue("_MainTex", out var t) ? (Texture)t : null; set => props["_MainTex"] = value; }

		public void SetColor(string name, Color value) => props[name] = value;
		public Color GetColor(string name) => props.TryGetValue(name, out var c) ? (Color)c : default;
		public void SetFloat(string name, float value) => props[name] = value;
		public void SetInt(string name, int value) => props[name] = value;
		public void SetVector(string name, Vector4 value) => props[name] = value;
		public void EnableKeyword(string keyword) => keywords.Add(keyword);
		public void DisableKeyword(string keyword) => keywords.Remove(keyword);

		// shader tags; a scene set-up gives them with SetOverrideTag as Unity allows
		public void SetOverrideTag(string tag, string val) => tags[tag] = val;
		/// <summary>
		/// The searchFallbacks argument is ignored, and only tags given through SetOverrideTag are
		/// found. Unity also reads the shader's own tags.
		/// </summary>
		public string GetTag(string tag, bool searchFallbacks, string defaultValue) => tags.TryGetValue(tag, out var v) ? v : defaultValue;
	}

	public sealed class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1f;
		public int cullingMask { get; set; } = -1;
	}
}

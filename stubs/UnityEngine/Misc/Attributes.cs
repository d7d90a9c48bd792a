// Stand-in for Unity's script attributes, and for the namespaces the game names only in using lines
// (UnityEngine.Rendering, UnityEngine.Scripting): one Unity type each so that the namespaces exist.
using System;

namespace UnityEngine
{
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine.Scripting
{
	[AttributeUsage(AttributeTargets.All)]
	public class PreserveAttribute : Attribute { }
}

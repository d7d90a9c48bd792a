// Stand-in for Unity's Renderer, SpriteRenderer, MeshRenderer and TextMesh: state kept, bounds from sprite size, text and scale.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material shared;
        [NonSerialized] bool ownMaterial;

        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }

        public Material sharedMaterial { get => shared ??= new Material(Shader.Find("Sprites/Default")); set { shared = value; ownMaterial = false; } }
        public Material[] sharedMaterials => new[] { sharedMaterial };

        // As in Unity, the first use of .material gives this renderer its own copy.
        public Material material
        {
            get
            {
                if (!ownMaterial) { shared = new Material(sharedMaterial); ownMaterial = true; }
                return shared;
            }
        }

        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);

        // Seen by an enabled camera whose culling mask has the layer, with some of the bounds on screen.
        public bool isVisible => enabled && gameObject.activeInHierarchy && Engine.All<Camera>().Any(c => c.Live && (c.cullingMask & (1 << gameObject.layer)) != 0 && OnScreen(c));

        bool OnScreen(Camera c)
        {
            var b = bounds;
            Vector3 p = c.WorldToScreenPoint(b.min), q = c.WorldToScreenPoint(b.max);
            return MathF.Max(p.z, q.z) > 0f && MathF.Max(p.x, q.x) >= 0f && MathF.Min(p.x, q.x) <= c.pixelWidth && MathF.Max(p.y, q.y) >= 0f && MathF.Min(p.y, q.y) <= c.pixelHeight;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }

        public override Bounds bounds
        {
            get
            {
                if (sprite == null) return base.bounds;
                var local = sprite.bounds;
                var center = local.center;
                if (flipX) center.x = -center.x;
                return Geo.WorldBox(transform, center, local.size);
            }
        }
    }

    // Bounds: the text of a TextMesh on the same object, or else a unit quad.
    public class MeshRenderer : Renderer
    {
        public override Bounds bounds
        {
            get
            {
                var text = GetComponent<TextMesh>();
                return text == null ? Geo.WorldBox(transform, Vector3.zero, new Vector3(1f, 1f, 0f)) : text.Bounds();
            }
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public float characterSize { get; set; } = 1f;
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
        public bool richText { get; set; } = true;

        // Plain monotone measure: a character is 0.55 of a line high; a line is characterSize x fontSize (0 = 13) / 10 units.
        // Rich-text tags take no room when richText is on.
        internal Bounds Bounds()
        {
            var shown = richText ? System.Text.RegularExpressions.Regex.Replace(text ?? "", "</?(b|i|size|color|material|quad)(=[^>]*)?>", "") : text ?? "";
            var lines = shown.Split('\n');
            float line = characterSize * (fontSize == 0 ? 13 : fontSize) * 0.1f;
            var size = new Vector3(lines.Max(l => l.Length) * line * 0.55f, lines.Length * line, 0f);
            var a = anchor.ToString();
            var center = new Vector3(a.EndsWith("Left") ? size.x / 2 : a.EndsWith("Right") ? -size.x / 2 : 0f,
                                     a.StartsWith("Upper") ? -size.y / 2 : a.StartsWith("Lower") ? size.y / 2 : 0f, 0f);
            return Geo.WorldBox(transform, center, size);
        }
    }
}

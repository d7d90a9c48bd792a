// Stand-in for Unity's Resources and TextAsset: files under every folder named "Resources" of the game tree.
// Text files give TextAssets and animator controllers; any other file at the path gives a blank placeholder of the asked type
// (a placeholder file may hold its size: "width height" pixels for images, seconds for sounds and movies).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        /// <summary>
        /// Only the text is kept here, whereas Unity's TextAsset also offers the raw bytes.
        /// </summary>
        public string text { get; }
    }

    public static class Resources
    {
        static Dictionary<string, List<string>> index;
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();
        static readonly string[] textExtensions = { ".txt", ".xml", ".json", ".csv", ".bytes" };

        internal static void Reset() { index = null; loaded.Clear(); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            var key = (path.Replace('\\', '/').ToLowerInvariant(), systemTypeInstance);
            if (loaded.TryGetValue(key, out var done) && done) return done;
            var file = Pick(path, systemTypeInstance);
            return file == null ? null : loaded[key] = Make(file, systemTypeInstance);
        }

        // every asset of the type under the folder at path, subfolders included
        public static Object[] LoadAll(string path, Type systemTypeInstance) =>
            Index().Keys.Where(k => k.StartsWith(path.TrimEnd('/') + "/", StringComparison.OrdinalIgnoreCase)).Select(k => Load(k, systemTypeInstance)).Where(o => o != null).ToArray();

        static string Pick(string path, Type type)
        {
            if (!Index().TryGetValue(path.Replace('\\', '/'), out var files)) return null;
            bool IsText(string f) => textExtensions.Contains(Path.GetExtension(f).ToLowerInvariant());
            if (type == typeof(RuntimeAnimatorController))
                return files.FirstOrDefault(f => f.EndsWith(".controller.txt", StringComparison.OrdinalIgnoreCase)) ?? files.FirstOrDefault(IsText);
            // For any other type, a path that holds only text files still gives a placeholder
            // built from the first file found, whereas Unity returns null when no asset at the
            // path is of the asked type.
            return type == typeof(TextAsset) ? files.FirstOrDefault(IsText) : files.FirstOrDefault(f => !IsText(f)) ?? files[0];
        }

        static Object Make(string file, Type type)
        {
            // The name stops at the first dot, so "boss.idle.png" gives "boss", whereas Unity
            // names an asset after its whole file name less only the extension.
            var name = Path.GetFileName(file).Split('.')[0];
            if (type == typeof(TextAsset)) return new TextAsset(File.ReadAllText(file)) { name = name };
            if (type == typeof(RuntimeAnimatorController)) return RuntimeAnimatorController.FromText(name, File.ReadAllText(file));
            var info = new FileInfo(file).Length < 64 ? File.ReadAllText(file).Split((char[])null, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            float Number(int i, float fallback) => i < info.Length && float.TryParse(info[i], NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : fallback;
            int w = (int)Number(0, 100), h = (int)Number(1, 100);
            Object made;
            if (type == typeof(Sprite)) made = Sprite.Create(new Texture2D(w, h, TextureFormat.ARGB32, false), new Rect(0, 0, w, h), new Vector2(0.5f, 0.5f));
            else if (type == typeof(Texture2D)) made = new Texture2D(w, h, TextureFormat.ARGB32, false);
            else if (type == typeof(AudioClip)) made = new AudioClip(Number(0, 1f));
            else if (type == typeof(MovieTexture)) made = new MovieTexture(Number(0, 1f));
            else made = (Object)Activator.CreateInstance(type, true);
            made.name = name;
            if (made is MovieTexture movie) movie.audioClip.name = name; // the movie's own sound track
            return made;
        }

        // Path below a Resources folder without its extension (also without ".controller.txt") -> files, any letter case.
        static Dictionary<string, List<string>> Index()
        {
            if (index != null) return index;
            index = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            void Scan(string dir, string resources)
            {
                var here = resources ?? (Path.GetFileName(dir) == "Resources" ? dir : null);
                if (here != null)
                    foreach (var f in Directory.GetFiles(dir))
                    {
                        if (f.EndsWith(".cs") || f.EndsWith(".meta")) continue;
                        var rel = Path.GetRelativePath(here, f).Replace('\\', '/');
                        foreach (var stem in new[] { rel.Substring(0, rel.Length - Path.GetExtension(rel).Length), rel.EndsWith(".controller.txt") ? rel.Substring(0, rel.Length - 15) : null })
                            if (stem != null) { if (!index.TryGetValue(stem, out var list)) index[stem] = list = new List<string>(); list.Add(f); }
                    }
                foreach (var sub in Directory.GetDirectories(dir))
                    if (!new[] { "bin", "obj", ".git" }.Contains(Path.GetFileName(sub))) Scan(sub, here);
            }
            if (EngineHost.GameRoot != null) Scan(EngineHost.GameRoot, null);
            return index;
        }
    }
}

// Stands in for the TexturePacker atlas loader's TPackManager. An atlas is the text file at its Resources path
// (as Unity's TextAsset): one frame a line, "name width height" in pixels.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class TPackManager
{
	static Dictionary<string, TPAtlas> DictAtlases = new Dictionary<string, TPAtlas>();

	public static TPAtlas getAtlas(string path)
	{
		TPAtlas atlas;
		if (!DictAtlases.TryGetValue(path, out atlas))
		{
			TextAsset data = Resources.Load(path, typeof(TextAsset)) as TextAsset;
			if (data == null) return null;
			atlas = new TPAtlas();
			foreach (string line in data.text.Split('\n'))
			{
				string[] p = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
				if (p.Length == 3) atlas.Frames[p[0]] = new[] { int.Parse(p[1]), int.Parse(p[2]) };
			}
			DictAtlases[path] = atlas;
		}
		return atlas;
	}

	public static void unload(string path)
	{
		DictAtlases.Remove(path);
	}
}

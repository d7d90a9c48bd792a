// Stands in for the TexturePacker atlas loader's TPAtlas: a listed frame comes as a blank texture of its size,
// named after the frame; any other name gives null.
using System.Collections.Generic;
using UnityEngine;

public class TPAtlas
{
	internal Dictionary<string, int[]> Frames = new Dictionary<string, int[]>();

	public Texture2D getUnityTexture(string name)
	{
		int[] size;
		if (!Frames.TryGetValue(name, out size)) return null;
		Texture2D tex = new Texture2D(size[0], size[1]);
		tex.name = name;
		return tex;
	}
}

// The shops save their purchases under hashes of object names. Unity's Mono gave a string the same hash in every run
// (h = 31*h + c); .NET randomises string.GetHashCode per process, so the save keys take this one.
public static class StableHashClass
{
	public static int GetStableHashCode(this string str)
	{
		int h = 0;
		foreach (char c in str)
			h = 31 * h + c;
		return h;
	}
}

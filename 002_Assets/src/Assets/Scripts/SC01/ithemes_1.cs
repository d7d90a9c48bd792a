// Cell codes of the sc01 board under the names level 40 uses (as the other levels write them in numbers).
public static class ithemes_1
{
	public const int NIG = 0;
	public const int PLITKA_SVET1 = 61;
	public const int PLITKA_SVET2 = 62;
	/// <summary>
	/// 92 is the code plitka_bordur_processing joins into outlined borders.
	/// </summary>
	public const int WALL_1 = 92;
}

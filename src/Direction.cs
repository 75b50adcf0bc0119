/// <summary>
/// Declares seven axis selectors: each single axis, each pair, and all three.
/// </summary>
public enum  Direction
{
		X,
		Y,
		Z,
		XY,
		YZ,
		XZ,
		XYZ
}

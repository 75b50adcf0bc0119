/// <summary>
/// Declares eight directions, listing four sides first and then four diagonals.
/// </summary>
public enum Check
{
	UP,
	DOWN,
	LEFT,
	RIGHT,
	TopRight,
	TopLeft,
	BottomLeft,
	BottomRight
}

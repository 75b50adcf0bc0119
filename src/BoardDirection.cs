/// <summary>
/// Declares eight directions, listing the four sides before the four diagonals.
/// </summary>
public enum BoardDirection{
	Top,
	Bottom,
	Left,
	Right,
	BottomRight,
	BottomLeft,
	TopLeft,
	TopRight
}

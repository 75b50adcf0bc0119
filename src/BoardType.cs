/// <summary>
/// Declares two board layouts backed by int: Square is 0 and Hexagon is 1.
/// </summary>
public enum BoardType:int
{
	Square,
	Hexagon
}

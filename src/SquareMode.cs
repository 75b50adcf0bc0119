/// <summary>
/// Declares two square modes: a cross type and a 9x9 box type.
/// </summary>
public enum SquareMode
	{
		CrossType,
		Box9x9Type
	}

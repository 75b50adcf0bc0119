/// <summary>
/// Holds the fox's health, which starts at 100 and is shared by the whole game.
/// </summary>
public static class Board
{
	public static float foxNumhealth = 100;
}

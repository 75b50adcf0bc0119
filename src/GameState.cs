/// <summary>
/// Declares three game phases: active, finalizing and over, in that order.
/// </summary>
public enum GameState{
	GameActive,
	GameFinalizing,
	GameOver
}

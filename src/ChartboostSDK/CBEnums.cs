namespace ChartboostSDK
{
	/// <summary>
	/// Chartboost level types.
	/// Highest level is 1, character level is 3.
	/// Use the other sequential types carefully and only when appropriate.
	/// </summary>
	public enum CBLevelType
	{
		/// <summary>
		/// Values start at 1, so default(CBLevelType) is 0 and matches no member.
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		
		/// <summary>
		/// Should not be used unless the game has five levels that the player does sequntially.
		/// </summary>
		OTHER_SEQUENTIAL = 4,
		
		/// <summary>
		/// Should not be used unless the game has sequential rankings of five ranks of player status.
		/// </summary>
		OTHER_NONSEQUENTIAL = 5 
	}
	
	public enum CBClickError
	{
		/// <summary>
		/// UriInvalid is 0, so an unset error reads as an invalid URI.
		/// </summary>
		UriInvalid, UriUnrecognized, AgeGateFailure, Internal
	}
	
	public enum CBStatusBarBehavior
	{
		/// ignore everything - behavior must be manually handled
		Ignore,
        
        // respect the back button only; subsequent presses of back will dismiss the webview
		RespectButtons,
		
        // respect both the Chartboost back button and Android back button - most complete respect available
		Respect
	}
}

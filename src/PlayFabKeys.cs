/// <summary>
/// Holds constant key strings for level unlocks, level, stars, push id and email.
/// </summary>
public static class PlayFabKeys {
	public const string LEVELS_UNLOCKED = "levelsUnlock_87";
	public const string LEVEL = "level";
	public const string STARS = "levelstarsdata_87";
	public const string PUSH_ID = "pnid";
	public const string MAIL_ID = "Email";
}

/// <summary>
/// Declares three data categories: unlocked levels, level score and push id.
/// </summary>
public enum DataStatus
{
	LEVELS_UNLOCKED,
	LEVEL_SCORE,
	PUSH_ID
}

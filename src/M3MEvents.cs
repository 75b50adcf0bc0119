/// <summary>
/// Analytics event kinds; ListenerClass sends each one by its name.
/// </summary>
public enum M3MEvents
{
	POWERUP_BUY_STATUS
}

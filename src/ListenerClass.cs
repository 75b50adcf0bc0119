/// <summary>
/// Hands game events on to analytics.
/// </summary>
public static class ListenerClass
{
	public static void sendEventTypeOf(M3MEvents type, string value)
	{
		Analytics.gua.sendEventHit(type.ToString(), value);
	}
}

public static class JMFRelay
{
	/// <summary>False while the board cascades; the board that clears it is not part of these scripts.</summary>
	public static bool isStabled = true;
}

public static class JMFUtils
{
	/// <summary>The GameManager of the level scene.</summary>
	public static GameManager gm;
}

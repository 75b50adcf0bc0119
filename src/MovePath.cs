/// <summary>
/// Declares two movement path shapes: Linear, and the one named Perabolic.
/// </summary>
public enum MovePath
	{
		Linear,
		Perabolic

	}

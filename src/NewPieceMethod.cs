/// <summary>
/// Declares two ways new pieces enter: appearing in place or falling by gravity.
/// </summary>
public enum NewPieceMethod
	{
	
		Appear,
		FallByGravity
	
	}

/// <summary>
/// Declares which transform part is meant: position, rotation or scale.
/// </summary>
public enum TransformProperty
	{
		POSITION,
		ROTATION,
		SCALE
	}

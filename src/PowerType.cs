/// <summary>
/// Declares NONE, which has value zero, followed by five power kinds.
/// </summary>
public enum PowerType
	{

		NONE,

		POWH, 

		POWV, 

		POWT , 

		POW5, 

		POW6

	}

/// <summary>
/// Declares the four straight directions: up, down, left and right.
/// </summary>
public enum Gravity
{
	UP,
	DOWN,
	LEFT,
	RIGHT
}

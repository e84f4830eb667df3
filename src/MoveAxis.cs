/// <summary>
/// The axis that MoveOnAxis moves along and RotateOnAxis turns about.
/// </summary>
public enum MoveAxis
{
	x,
	y,
	z
}

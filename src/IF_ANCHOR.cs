/// <summary>
/// Byte-backed anchor points in row order, from UpperLeft (0) to LowerRight (8).
/// </summary>
public enum IF_ANCHOR : byte
{
	UpperLeft,
	UpperCenter,
	UpperRight,
	MiddleLeft,
	MiddleCenter,
	MiddleRight,
	LowerLeft,
	LowerCenter,
	LowerRight
}

/// <summary>
/// Horizontal placement for ads: left, right, or centered.
/// </summary>
public enum AdsHorizontalGravity
{
	Left,
	Right,
	Center
}

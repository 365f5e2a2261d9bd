/// <summary>
/// Two banner ad sizes, 320x50 and 728x90.
/// </summary>
public enum AdsBannerSize
{
	Size320x50,
	Size728x90
}

/// <summary>
/// Whether other music plays on the device, to start muted. Only iOS can tell, through a native
/// plugin; on the other platforms it is never detected.
/// </summary>
public class CheckSound
{
	public static bool IsMusicPlaying() {
		return false;
	}
}

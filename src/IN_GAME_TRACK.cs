/// <summary>
/// In-game music tracks: main, victory, and lose.
/// </summary>
public enum IN_GAME_TRACK
{
	MAIN,
	VICTORY,
	LOSE
}

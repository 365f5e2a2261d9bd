/// <summary>
/// Pilot phases with NO = -1, so MOVE is 0, ATTACK is 1, and ESCAPE is 2.
/// </summary>
public enum GOOD_PILOT_PHASE
{
	NO = -1,
	MOVE,
	ATTACK,
	ESCAPE
}

/// <summary>
/// Pilot animation kinds with NO = -1, so MOVE is 0, ATTACK is 1, and ALL is 2.
/// </summary>
public enum GOOD_PILOT_ANIM
{
	NO = -1,
	MOVE,
	ATTACK,
	ALL
}

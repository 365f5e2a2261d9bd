/// <summary>
/// Flying enemy phases: moving or attacking.
/// </summary>
public enum FLY_ENEMY_PHASE
{
	MOVE,
	ATTACK
}

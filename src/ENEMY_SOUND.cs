/// <summary>
/// Enemy sound kinds: death and attack.
/// </summary>
public enum ENEMY_SOUND
{
	DEATH,
	ATTACK
};

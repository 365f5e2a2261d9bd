/// <summary>
/// Frog sound kinds: jump, attack, chew, and split.
/// </summary>
public enum FROG_SOUND
{
	JUMP,
	ATTACK,
	CHEW,
	SPLIT
};

/// <summary>
/// Serializable record naming one enemy type that appears.
/// </summary>
[System.Serializable]
public class EnemyAppearance
{
	public ENEMY_TYPE enemyType;
}

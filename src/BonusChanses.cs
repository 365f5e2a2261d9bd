/// <summary>
/// Bonus chances of a bonus level; totalCount above 0 marks the level as one.
/// </summary>
[System.Serializable]
public class BonusChanses
{
	public int totalCount;
}

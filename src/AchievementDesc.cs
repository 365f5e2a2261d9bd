/// <summary>
/// Achievement texts, one per ACHIEVEMENT value: per LANGUAGE "caption\nline 1\nline 2", and the
/// icon frame.
/// </summary>
public class AchievementDesc
{
	/// <summary>
	/// Holds one string per LANGUAGE, as produced by LocalizedText from the constructor's text.
	/// </summary>
	public string[] description;
	public int iconIndex;

	public AchievementDesc(int iconIndex, string text) {
		this.iconIndex = iconIndex;
		// The text goes through LocalizedText, and only its values array is kept.
		description = new LocalizedText(text).values;
	}

	/// <summary>
	/// Holds 32 entries, each with an iconIndex equal to its position, the same length as
	/// CONST.COINS_ACHIEVEMENT, so one ACHIEVEMENT value indexes both; each entry's text is split
	/// into caption and lines at the newlines.
	/// </summary>
	public static AchievementDesc[] list = new AchievementDesc[] {
		new AchievementDesc(0, "Fighter\nDefeat\nthe Tomato boss"),
		new AchievementDesc(1, "Group\nDefeat\nthe Pumpkin boss"),
		new AchievementDesc(2, "Squad\nDefeat\nthe Cucumber boss"),
		new AchievementDesc(3, "Army\nDefeat\nthe Corn boss"),
		new AchievementDesc(4, "Demobilization\nDefeat\nthe Captain"),
		new AchievementDesc(5, "Borodino\nDefeat\nZombopoleon"),
		new AchievementDesc(6, "Knockout\nDefeat\nDyson"),
		new AchievementDesc(7, "Last battle\nDefeat\nthe King"),
		new AchievementDesc(8, "Vampire hunter\nDefeat\nDracula"),
		new AchievementDesc(9, "Hurry\nCollect 30 bonuses\nin one level"),
		new AchievementDesc(10, "Shotgun master\nUse 3 pea ammo boxes\nin one level"),
		new AchievementDesc(11, "Avalanche\nCause 5 earthquakes\nin one level"),
		new AchievementDesc(12, "Rich harvest\nGrow\nthe red pumpkin"),
		new AchievementDesc(13, "Reinforcement\nPick up 3 health boxes\nin one level"),
		new AchievementDesc(14, "At the last second\nStop the grenade\ninfantry 5 times"),
		new AchievementDesc(15, "Clear sky\nSlow down\n5 pilots"),
		new AchievementDesc(16, "Godlike\nBe godlike\n5 times"),
		new AchievementDesc(17, "Last hero\nWin a level\nwith one seed sack left"),
		new AchievementDesc(18, "Invincible\nWin 25 levels\nwithout losing a seed sack"),
		new AchievementDesc(19, "Moonwalk\nStop\n15 fast Jacksons"),
		new AchievementDesc(20, "Overripe\nCut\n5 lianas"),
		new AchievementDesc(21, "Goodbye, Mary\nStop\n15 descents"),
		new AchievementDesc(22, "Nosedive\nBring down\n10 diving planes"),
		new AchievementDesc(23, "Poison\nPoison\n10 enemies"),
		new AchievementDesc(24, "Cudgel\nClear 4 graves\nin one level"),
		new AchievementDesc(25, "Thriller\nWin the thriller\n10 times"),
		new AchievementDesc(26, "Salute\nSet off\nthe fireworks"),
		new AchievementDesc(27, "Icicles\nFreeze\na grave"),
		new AchievementDesc(28, "Stunned as one\nSlow down\nquick enemies"),
		new AchievementDesc(29, "Pride\nEarn\nthe pride medal"),
		new AchievementDesc(30, "Fuse\nLight\nthe fuse"),
		new AchievementDesc(31, "Commander\nWin\nevery battle")
	};
}

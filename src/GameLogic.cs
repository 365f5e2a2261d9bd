using UnityEngine;

/// <summary>
/// State of the mission being played, shared by the menu, the game scene and the interface.
/// </summary>
public class GameLogic
{
	public static int curentLocationNumber = 0;
	public static int curentLevelNumber = 0;
	public static int boxPoints = 0;
	public static int carrotKillCount = 0;
	public static BOSS_TYPE bossType = BOSS_TYPE.NONE;
	public static EnemyAppearance[] enemyAppearances = new EnemyAppearance[0];
	public static BonusChanses bonusChanses = new BonusChanses();
	public static GAME_PHASE phase = GAME_PHASE.MENU;

	/// <summary>
	/// The level to play next in a location: the levels won in a row from the first (their points
	/// are saved by APvDZ_Progress.AddPoints), 0 again once all 15 are won.
	/// </summary>
	public static int GetCurentLevelNumber(int location) {
		int level = 0;
		while (level < 15 && APvDZ_Progress.GetLevelPoints(location, level) > 0) {
			level++;
		}
		return level % 15;
	}

	public static void Pause() {
		phase = GAME_PHASE.PAUSE;
	}
}

/*
 * Exercises APvDZ_Progress: unlocking achievements, counting per-game and per-level params, ending
 * levels, resetting, the posted flags and per-level best scores. Most tests call Init first, drive
 * the static API, and then check both the in-memory progress read through GetAchievementProgress
 * and the PlayerPrefs keys built by Key. Coins paid for a full unlock are read back through
 * Upgrade.GetCoins. EndLevel is the point where a level's counts are either kept in the saved
 * param or dropped. Fertilizer objects made by Sacks are what a winning EndLevel counts as sacks
 * left.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// Achievements and level points.
public class ProgressTests : GameTest
{
	static string Key(string name, string field)
	{
		// Builds the saved key as PREFIX_KEY + store prefix + "." + achievement name + "_" +
		// field, so name "otrava" with field "param" ends in ".otrava_param".
		return APvDZ_Progress.PREFIX_KEY + APvDZ_Platform.prefix + "." + name + "_" + field;
	}

	static float Progress(ACHIEVEMENT a)
	{
		return APvDZ_Progress.GetAchievementProgress((int)a);
	}

	static void Sacks(int count)
	{
		for (int i = 0; i < count; i++) {
			// Each Fertilizer sits on its own new GameObject and counts as one sack left in the
			// level.
			new GameObject("sack").AddComponent<Fertilizer>();
		}
	}

	[Fact]
	public void UnlockAchievementGivesCoinsQueuesAndSaves()
	{
		APvDZ_Progress.Init();
		// A full unlock returns true, pays 500 coins, queues the id in newAchievements, and saves
		// progress 100 and reported 1 under the "nokaut" keys.
		Assert.True(APvDZ_Progress.UnlockAchievement(ACHIEVEMENT.DYSON));
		Assert.Equal(500, Upgrade.GetCoins());
		Assert.Equal(new object[] { (int)ACHIEVEMENT.DYSON }, APvDZ_Progress.newAchievements.ToArray());
		Assert.Equal(100f, Progress(ACHIEVEMENT.DYSON));
		Assert.Equal(100f, PlayerPrefs.GetFloat(Key("nokaut", "progress")));
		Assert.Equal(1, PlayerPrefs.GetInt(Key("nokaut", "reported")));
	}

	[Fact]
	public void UnlockAchievementOnlyRaisesAndPaysOnceFrom99()
	{
		APvDZ_Progress.Init();
		// A partial unlock to 98.9 returns true but pays nothing and queues nothing. A later lower
		// value of 50 returns false and leaves the progress at 98.9.
		Assert.True(APvDZ_Progress.UnlockAchievement(ACHIEVEMENT.KING, 98.9f));
		Assert.False(APvDZ_Progress.UnlockAchievement(ACHIEVEMENT.KING, 50));
		Assert.Equal(98.9f, Progress(ACHIEVEMENT.KING));
		Assert.Equal(0, Upgrade.GetCoins());
		Assert.Empty(APvDZ_Progress.newAchievements);
		// The first full unlock pays 600 and queues the achievement once. A second full unlock
		// returns false and pays nothing more.
		Assert.True(APvDZ_Progress.UnlockAchievement(ACHIEVEMENT.KING));
		Assert.False(APvDZ_Progress.UnlockAchievement(ACHIEVEMENT.KING));
		Assert.Equal(600, Upgrade.GetCoins());
		Assert.Single(APvDZ_Progress.newAchievements);
	}

	[Fact]
	public void IncParamGameCountsSavedParamPlusThisLevel()
	{
		APvDZ_Progress.Init();
		// A single count already gives 20, so the target is five counts.
		Assert.True(APvDZ_Progress.IncParam(ACHIEVEMENT.GODLIKE));
		Assert.Equal(20f, Progress(ACHIEVEMENT.GODLIKE));
		APvDZ_Progress.EndLevel(true, 0);
		// Only a won EndLevel moves this level's count into the saved param.
		Assert.Equal(1, PlayerPrefs.GetInt(Key("bogopodobnuy", "param")));
		Assert.True(APvDZ_Progress.IncParam(ACHIEVEMENT.GODLIKE));
		// The progress is the saved 1 plus this level's 1, giving 2 of 5, which is 40.
		Assert.Equal(40f, Progress(ACHIEVEMENT.GODLIKE));
		APvDZ_Progress.ResetParam(ACHIEVEMENT.GODLIKE);
		// After ResetParam, the count is expected to return false. TOMATO is not counted by
		// IncParam at all.
		Assert.False(APvDZ_Progress.IncParam(ACHIEVEMENT.GODLIKE));
		Assert.False(APvDZ_Progress.IncParam(ACHIEVEMENT.TOMATO));
	}

	[Fact]
	public void IncParamLevelCountsOnlyThisLevel()
	{
		APvDZ_Progress.Init();
		APvDZ_Progress.IncParam(ACHIEVEMENT.PEAS_AMMO);
		APvDZ_Progress.IncParam(ACHIEVEMENT.PEAS_AMMO);
		// Two of the three counts needed within one level give 200/3, about 66.667, checked to
		// three decimals.
		Assert.Equal(200f / 3, Progress(ACHIEVEMENT.PEAS_AMMO), 3);
		APvDZ_Progress.EndLevel(true, 0);
		// EndLevel restarts the count, so the new level needs three counts again. The third
		// returns true, sets 100, pays 50 coins, and a fourth returns false.
		Assert.False(APvDZ_Progress.IncParam(ACHIEVEMENT.PEAS_AMMO));
		Assert.False(APvDZ_Progress.IncParam(ACHIEVEMENT.PEAS_AMMO));
		Assert.True(APvDZ_Progress.IncParam(ACHIEVEMENT.PEAS_AMMO));
		Assert.Equal(100f, Progress(ACHIEVEMENT.PEAS_AMMO));
		Assert.Equal(50, Upgrade.GetCoins());
		Assert.False(APvDZ_Progress.IncParam(ACHIEVEMENT.PEAS_AMMO));
	}

	[Fact]
	public void IncParamPoisonCountsIntoTheSavedParam()
	{
		APvDZ_Progress.Init();
		for (int i = 0; i < 3; i++) {
			// Each count adds 10, and the count is written straight to the saved param without
			// waiting for EndLevel.
			APvDZ_Progress.IncParam(ACHIEVEMENT.POISON);
		}
		Assert.Equal(30f, Progress(ACHIEVEMENT.POISON));
		Assert.Equal(3, PlayerPrefs.GetInt(Key("otrava", "param")));
		// A lost level keeps this saved count, so the fourth count gives 40.
		APvDZ_Progress.EndLevel(false, 0);
		Assert.True(APvDZ_Progress.IncParam(ACHIEVEMENT.POISON));
		Assert.Equal(40f, Progress(ACHIEVEMENT.POISON));
		APvDZ_Progress.ResetParam(ACHIEVEMENT.POISON);
		// ResetParam writes 0 back to the saved key.
		Assert.Equal(0, PlayerPrefs.GetInt(Key("otrava", "param")));
	}

	/// <summary>
	/// A win against the DEFAULT boss always unlocks CAPTAIN. One sack left gives LAST_HERO 100 and
	/// two give 0. Six sacks give INVINCIBLE 4 unless a sack took damage, which gives 0.
	/// </summary>
	[Theory]
	[InlineData(1, false, ACHIEVEMENT.LAST_HERO, 100f)]
	[InlineData(2, false, ACHIEVEMENT.LAST_HERO, 0f)]
	[InlineData(6, false, ACHIEVEMENT.INVINCIBLE, 4f)]
	[InlineData(6, true, ACHIEVEMENT.INVINCIBLE, 0f)]
	public void EndLevelWinUnlocksTheBossAndRewardsTheSacksLeft(int sacks, bool damage, ACHIEVEMENT achievement, float progress)
	{
		APvDZ_Progress.Init();
		Sacks(sacks);
		APvDZ_Progress.wasFertilizerDamage = damage;
		GameLogic.bossType = BOSS_TYPE.DEFAULT;
		APvDZ_Progress.EndLevel(true, 100);
		Assert.Equal(100f, Progress(ACHIEVEMENT.CAPTAIN));
		Assert.Equal(progress, Progress(achievement));
	}

	[Fact]
	public void EndLevelLostGivesNothingAndDropsTheLevelCounts()
	{
		APvDZ_Progress.Init();
		Sacks(1);
		GameLogic.bossType = BOSS_TYPE.TOMATO;
		APvDZ_Progress.IncParam(ACHIEVEMENT.GODLIKE);
		// A lost level unlocks neither the boss nor LAST_HERO. It does not save GODLIKE's level
		// count, and the next count returns false.
		APvDZ_Progress.EndLevel(false, 100);
		Assert.Equal(0f, Progress(ACHIEVEMENT.TOMATO));
		Assert.Equal(0f, Progress(ACHIEVEMENT.LAST_HERO));
		Assert.Equal(0, PlayerPrefs.GetInt(Key("bogopodobnuy", "param")));
		Assert.False(APvDZ_Progress.IncParam(ACHIEVEMENT.GODLIKE));
	}

	[Fact]
	public void ResetClearsProgressAndPostedFlagsButKeepsParam()
	{
		APvDZ_Progress.Init();
		APvDZ_Progress.UnlockAchievement(ACHIEVEMENT.TOMATO);
		APvDZ_Progress.PostFacebook(ACHIEVEMENT.TOMATO);
		APvDZ_Progress.PostTwitter(ACHIEVEMENT.PUMPKIN);
		Assert.True(APvDZ_Progress.WasPostedFacebook(ACHIEVEMENT.TOMATO));
		Assert.False(APvDZ_Progress.WasPostedTwitter(ACHIEVEMENT.TOMATO));
		// PUMPKIN's Twitter post is stored as 1 under the gryppa key.
		Assert.Equal(1, PlayerPrefs.GetInt(Key("gryppa", "twitter")));
		APvDZ_Progress.IncParam(ACHIEVEMENT.POISON);
		// Reset clears progress and the posted and reported flags, but the POISON param saved as 1
		// survives.
		APvDZ_Progress.Reset();
		Assert.Equal(0f, Progress(ACHIEVEMENT.TOMATO));
		Assert.False(APvDZ_Progress.WasPostedFacebook(ACHIEVEMENT.TOMATO));
		Assert.False(APvDZ_Progress.WasPostedTwitter(ACHIEVEMENT.PUMPKIN));
		Assert.Equal(0, PlayerPrefs.GetInt(Key("boec", "reported")));
		Assert.Equal(1, PlayerPrefs.GetInt(Key("otrava", "param")));
		Assert.True(APvDZ_Progress.UnlockAchievement(ACHIEVEMENT.TOMATO));
		// TOMATO unlocks again after Reset, and the coin total then reads 200.
		Assert.Equal(200, Upgrade.GetCoins());
	}

	[Theory]
	[InlineData(PLATFORM.GooglePlay_Lite, ACHIEVEMENT.POLKAN, "polkovodec")]
	public void GetAchievementFileNameIsTheNameAfterThePrefix(PLATFORM platform, ACHIEVEMENT achievement, string name)
	{
		APvDZ_Platform.current = platform;
		// Only AttachPrefix is rerun, so just the prefix follows the store. The file name returned
		// is the achievement's name without that prefix.
		typeof(APvDZ_Platform).GetMethod("AttachPrefix", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
		APvDZ_Progress.Init();
		Assert.Equal(name, APvDZ_Progress.GetAchievementFileName(achievement));
	}

	[Fact]
	public void AddPointsKeepsTheBestScorePerLevel()
	{
		GameLogic.curentLocationNumber = 1;
		GameLogic.curentLevelNumber = 4;
		// Location 1 level 4 stores 500 and level 5 stores 200. GetLevelPoints without arguments
		// reads the current level, and the total is their sum, 700.
		Assert.True(APvDZ_Progress.AddPoints(500));
		GameLogic.curentLevelNumber = 5;
		Assert.True(APvDZ_Progress.AddPoints(200));
		Assert.Equal(500, APvDZ_Progress.GetLevelPoints(1, 4));
		Assert.Equal(200, APvDZ_Progress.GetLevelPoints());
		Assert.Equal(700, APvDZ_Progress.GetPoints());
	}

	[Fact]
	public void AddPointsGrowsTheTotalByTheDifferenceOnlyForABetterScore()
	{
		GameLogic.curentLevelNumber = 3;
		APvDZ_Progress.AddPoints(500);
		// Neither 300 nor an equal 500 beats the stored 500, so both return false and the total
		// stays at 500.
		Assert.False(APvDZ_Progress.AddPoints(300));
		Assert.False(APvDZ_Progress.AddPoints(500));
		Assert.Equal(500, APvDZ_Progress.GetPoints());
		// 800 replaces 500 for the level, and the total grows only by the 300 difference, to 800.
		Assert.True(APvDZ_Progress.AddPoints(800));
		Assert.Equal(800, APvDZ_Progress.GetLevelPoints());
		Assert.Equal(800, APvDZ_Progress.GetPoints());
	}

	[Theory]
	[InlineData(14, true)]
	[InlineData(13, false)]
	public void AddPointsSendsTheLocationWinEventOnlyOnTheFirstWinOfLevel14(int level, bool sent)
	{
		GameLogic.curentLocationNumber = 2;
		GameLogic.curentLevelNumber = level;
		// Only the first win of level 14 in location 2 sends "Game_win_location_3" to both sinks.
		// The later 900 and 500 send nothing more, and level 13 sends nothing.
		APvDZ_Progress.AddPoints(100);
		APvDZ_Progress.AddPoints(900);
		APvDZ_Progress.AddPoints(500);
		Assert.Equal(sent ? new[] { "Game_win_location_3" } : new string[0], FlurryBinding.events.ToArray());
		Assert.Equal(sent ? new[] { "Game_win_location_3" } : new string[0], Analytics.events.ToArray());
	}
}

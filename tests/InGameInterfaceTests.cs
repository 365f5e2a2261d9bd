/*
 * Checks the in-game interface after Start, reading scene objects by name. The progress bar is
 * 2.72 long: Init places a divider for every wave value except the last, and SetProgress moves the
 * icon and two bars along it. SetBoss picks the icon frame and the bar in use, and on carrot or
 * bonus levels it sets the whole group aside. Popups are read through Popup. Platform flags set
 * before Start decide which of the sixteen platform objects are destroyed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// In-game interface: waves and progress, boss and carrots, hints and achievements, platform objects.
public class InGameInterfaceTests : MenuTest
{
	static float[] Dividers()
	{
		// Only instantiated dividers with the (Clone) suffix count, so the template toolbar_wave
		// is left out; destroyed clones drop out once they compare equal to null.
		return Get<Transform>("progress_group").Cast<Transform>().Where(t => t != null && t.name == "toolbar_wave(Clone)")
			.Select(t => t.localPosition.x).OrderBy(x => x).ToArray();
	}

	[Fact]
	public void InitPlacesTheWaveDividers()
	{
		Start();
		UI.Init(new float[] { 10, 20, 40 });
		// The last value is the total: 2.72 × (40 − 20) / 40 = 1.36 and 2.72 × (40 − 10) / 40 =
		// 2.04, and 40 itself gets no divider.
		Assert.Equal(new[] { 1.36f, 2.04f }, Dividers());
		Assert.False(Get<Renderer>("toolbar_wave").enabled);
		// With no progress yet, the icon sits at the full length, 2.72.
		Assert.Equal(2.72f, Get<Transform>("toolbar_icon").localPosition.x, 3);
	}

	[Fact]
	public void InitAgainReplacesTheDividers()
	{
		Start();
		UI.Init(new float[] { 10, 20, 40 });
		UI.Init(new float[] { 13, 40 });
		// The Step ends the frame; after that, the clones destroyed by the new Init compare equal
		// to null and Dividers skips them.
		EngineHost.Step();
		// 2.72 * 27 / 40 = 1.836, snapped down to 1.82.
		Assert.Equal(new[] { 1.82f }, Dividers());
		UI.Init(new float[] { 40 });
		EngineHost.Step();
		// A single value leaves no boundary, so no dividers remain.
		Assert.Empty(Dividers());
	}

	// The bar moves 0.1 a second towards 1 - progress; with box points it fills from the other side.
	[Theory]
	[InlineData(0, 2.448f, 0.328f, 2.952f)]
	[InlineData(5, 0.272f, 2.952f, 0.328f)]
	public void ProgressMovesAtATenthASecond(int boxPoints, float icon, float left, float right)
	{
		Start();
		GameLogic.boxPoints = boxPoints;
		UI.SetProgress(0.25f);
		// Sixty frames make one second of motion here. The fraction moves from 1 to 0.9, so the
		// icon sits at 0.9 × 2.72 = 2.448. When filling from the other side it moves from 0 to
		// 0.1, which is 0.272.
		Frames(60);
		Assert.Equal(icon, Get<Transform>("toolbar_icon").localPosition.x, 3);
		Assert.Equal(left, Get<IF_Image3x1>("progress_0").size.x, 3);
		Assert.Equal(right, Get<IF_Image3x1>("progress_1").size.x, 3);
		float[] ends = MovingEnds();
		// Ten more seconds is enough to arrive: 0.75 × 2.72 = 2.04, or with box points 0.25 × 2.72
		// = 0.68.
		Frames(600);
		Assert.Equal(boxPoints > 0 ? 0.68f : 2.04f, Get<Transform>("toolbar_icon").localPosition.x, 3);
		// The bars meet at the icon: each bar's moving end goes the way the icon goes.
		float way = System.Math.Sign(Get<Transform>("toolbar_icon").localPosition.x - icon);
		// Compares each end's position now with the one taken after the first second, by sign
		// only.
		Assert.Equal(new[] { way, way }, MovingEnds().Zip(ends, (now, before) => (float)System.Math.Sign(now - before)));
	}

	// The left end of the first bar and the right end of the second.
	static float[] MovingEnds()
	{
		IF_Image3x1 first = Get<IF_Image3x1>("progress_0"), second = Get<IF_Image3x1>("progress_1");
		// The centre minus half the width gives the left edge, and the centre plus half the width
		// gives the right edge.
		return new[] { first.GetCenter().x - first.size.x * 0.5f, second.GetCenter().x + second.size.x * 0.5f };
	}

	[Theory]
	[InlineData(BOSS_TYPE.NONE, 0, 13, 0)]
	[InlineData(BOSS_TYPE.NONE, 5, 7, 1)]
	[InlineData(BOSS_TYPE.DEFAULT, 0, 14, 1)]
	[InlineData(BOSS_TYPE.ZOMBOPOLEON, 0, 1, 1)]
	[InlineData(BOSS_TYPE.DRACULA, 0, 9, 1)]
	public void SetBossPicksTheIconAndTheBar(BOSS_TYPE boss, int boxPoints, int icon, int bar)
	{
		Start();
		GameLogic.boxPoints = boxPoints;
		UI.SetBoss(boss);
		// Without a boss, box points change the icon frame from 13 to 7 and switch the bar in use;
		// every boss listed uses bar 1.
		Assert.Equal(icon, Index("toolbar_icon"));
		// The bar in use stays at x = 0 and the other one is moved to x = 100.
		Assert.Equal(bar == 0 ? 0f : 100f, Get<Transform>("progress_0").localPosition.x);
		Assert.Equal(bar == 1 ? 0f : 100f, Get<Transform>("progress_1").localPosition.x);
	}

	// Carrot levels count the carrots among the enemies; carrot and bonus levels hide the progress group.
	[Theory]
	[InlineData(false, false, 0f, 0)]
	[InlineData(true, false, 100f, 3)]
	[InlineData(false, true, 100f, 0)]
	public void SetBossCountsCarrotsAndHidesTheGroup(bool carrots, bool bonus, float x, int count)
	{
		Start();
		GameLogic.carrotKillCount = carrots ? 1 : 0;
		GameLogic.bonusChanses.totalCount = bonus ? 1 : 0;
		// Three of the four entries are CARROT and the CARROT_BOMB is not counted, so a carrot
		// level gives a count of 3.
		ENEMY_TYPE[] types = { ENEMY_TYPE.CARROT, ENEMY_TYPE.CARROT, ENEMY_TYPE.CARROT_BOMB, ENEMY_TYPE.CARROT };
		GameLogic.enemyAppearances = types.Select(t => new EnemyAppearance { enemyType = t }).ToArray();
		UI.SetBoss(BOSS_TYPE.NONE);
		// Either a carrot level or a bonus level moves the whole progress root to x = 100.
		Assert.Equal(x, Get<Transform>("progress_root").localPosition.x);
		Assert.Equal(count, UI.carrots.count);
		// Five slots are checked, so the slots past the count must be off as well.
		for (int i = 0; i < 5; i++) {
			Assert.Equal(i < count, Get<Renderer>("carrot_" + i).enabled);
		}
		UI.SetCarrotKillCount(true);
		UI.SetCarrotKillCount(false);
		Assert.Equal(carrots ? new[] { 1, 2 } : new[] { 0, 0 }, new[] { Index("carrot_0"), Index("carrot_1") });
	}

	[Theory]
	[InlineData(10)]
	[InlineData(3)]
	public void SetHintPausesAndShowsOneHint(int id)
	{
		Start();
		UI.SetHint(id);
		Assert.Equal(GAME_PHASE.PAUSE, GameLogic.phase);
		Assert.Equal(IF_MENU_ID.hints, Popup);
		// There are eleven hints, 0 to 10, and exactly the requested one is enabled.
		for (int i = 0; i < 11; i++) {
			Assert.Equal(i == id, Get<Renderer>("hint_" + i).enabled);
		}
		Assert.Equal(id == 10, Get<Renderer>("hint_text_0").enabled);
	}

	[Theory]
	[InlineData("http://social.example", 8)]
	[InlineData("", 0)]
	public void ShowGotAchievementTakesTheOldestQueued(string link, int social)
	{
		Platform("_social_link", link);
		Start();
		APvDZ_Progress.newAchievements.Add((int)ACHIEVEMENT.DRACULA);
		APvDZ_Progress.newAchievements.Add(2);
		// The oldest queued entry, DRACULA, is shown, and 2 stays in the queue.
		UI.ShowGotAchievement();
		Assert.Equal(IF_MENU_ID.got_achievement, Popup);
		Assert.Equal("Vampire hunter", Text("achievement_text_0"));
		Assert.Equal("Defeat\nDracula", Text("achievement_text_1"));
		Assert.Equal(8, Index("achievement_icon"));
		// Both social buttons carry 8 when a social link is set and 0 when the link is empty.
		Assert.Equal(new[] { social, social }, new[] { UI.socialButton[0].value, UI.socialButton[1].value });
		Assert.Equal(new object[] { 2 }, APvDZ_Progress.newAchievements.ToArray());
		UI.ShowGotAchievement();
		// The second call shows the remaining entry, 2, and empties the queue.
		Assert.Equal(Desc2(2, 0), Text("achievement_text_0"));
		Assert.Empty(APvDZ_Progress.newAchievements);
	}

	static string Desc2(int id, int line)
	{
		// Returns one newline-separated line of an achievement's description in the current
		// language.
		return AchievementDesc.list[id].description[(int)Localization_APvDZ.language].Split('\n')[line];
	}

	[Fact]
	public void LongAchievementTextShowsLinesThreeAndFour()
	{
		AchievementDesc.list[0] = new AchievementDesc(4, "Name\nA\nB\nC\nD");
		Start();
		APvDZ_Progress.newAchievements.Add(0);
		UI.ShowGotAchievement();
		Assert.Equal("C\nD", Text("achievement_text_1"));
		Assert.Equal(4, Index("achievement_icon"));
	}

	static int[] Removed()
	{
		// Lists the indices of platform objects that are gone after Start, since destroyed entries
		// compare equal to null.
		return Enumerable.Range(0, 16).Where(i => UI.platformGameObjects[i] == null).ToArray();
	}

	[Fact]
	public void InitRemovesTheObjectsThePlatformLacks()
	{
		Start();
		// The default platform removes eight of the sixteen, 4 among them.
		Assert.Equal(new[] { 0, 4, 5, 10, 11, 12, 14, 15 }, Removed());
	}

	[Theory]
	[InlineData("_isShopCoins", false, new[] { 0, 1, 2, 3, 5, 10, 11, 12, 14, 15 })]
	[InlineData("_isLite", true, new[] { 0, 5, 10, 11, 12, 14, 15 })]
	[InlineData("_social_link", "", new[] { 0, 4, 5, 6, 7, 10, 11, 12, 14, 15 })]
	[InlineData("_canCheat", true, new[] { 0, 4, 10, 11, 12, 14, 15 })]
	public void PlatformFlagsDecideTheRemovedObjects(string field, object value, int[] removed)
	{
		// Against the default {0, 4, 5, 10, 11, 12, 14, 15}: no shop coins also removes 1, 2 and
		// 3, lite keeps 4, an empty social link also removes 6 and 7, and cheating keeps 5.
		Platform(field, value);
		Start();
		Assert.Equal(removed, Removed());
	}

	// A locked lite build keeps the unlock button (the _isLite row above); Android, Facebook or an unlock remove it.
	[Theory]
	[InlineData(PLATFORM.PLATFORM_ANDROID, false)]
	[InlineData(PLATFORM.PLATFORM_FACEBOOK, false)]
	[InlineData(PLATFORM.GooglePlay_Lite, true)]
	public void LiteUnlockEverythingGoesOnAndroidFacebookOrOnceUnlocked(PLATFORM platform, bool unlocked)
	{
		Platform("_isLite", true);
		Platform("current", platform);
		if (unlocked) {
			Upgrade.Unlock();
		}
		Start();
		Assert.True(UI.platformGameObjects[4] == null);
	}

	// Entries 10-12 stand in level 1 only (destroyed ones skipped); the unlock button goes once unlocked.
	[Fact]
	public void LevelLoadsMoveEntriesTenToTwelveAndDropTheUnlock()
	{
		Platform("_isLite", true);
		Start();
		GameObject extra = new GameObject("extra");
		UI.platformGameObjects[10] = extra;
		// An empty builder lets the additive load finish on the next Step without adding anything
		// to the scene.
		EngineHost.RegisterLevel("02_game", () => { });
		Application.LoadLevelAdditiveAsync("02_game");
		EngineHost.Step();
		// Loading 02_game moves entry 10 to x = 10, and the unlock button survives while the game
		// is still locked.
		Assert.Equal(new Vector3(10, 0, 0), extra.transform.localPosition);
		Assert.True(UI.platformGameObjects[4] != null);
		Upgrade.Unlock();
		EngineHost.RegisterLevel("01_extra", () => { });
		Application.LoadLevelAdditiveAsync("01_extra");
		EngineHost.Step();
		// After unlocking, the next load moves the entry back to zero and removes the unlock
		// button.
		Assert.Equal(Vector3.zero, extra.transform.localPosition);
		Assert.True(UI.platformGameObjects[4] == null);
	}
}

/*
 * Clicks main menu actions, each given as an action name and an int value, and taps scene objects
 * through Run. It then reads the outcome from the levels EngineHost was asked to load, the active
 * menu or popup, PlayerPrefs, upgrades and coins, and the events sent to both Flurry and
 * Analytics. Start loads 01_menu; calling it twice acts as a reload, which later tests use to
 * check that the old menu no longer answers and that one-time offers do not return. Platform flags
 * and Upgrade.Unlock set before Start decide the lite gates.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Main menu: missions, sound, debug and cheats, the other buttons, the menu start.
public class MainMenuTests : MenuTest
{
	/// <summary>
	/// Collects the answers passed to the choice callback.
	/// </summary>
	List<int> calls = new List<int>();

	[Fact]
	public void NewGameLoadsTheBriefingOfThePackedLevel()
	{
		Start();
		Run("click NEW_GAME 17");
		Assert.Equal(1, GameLogic.curentLocationNumber);
		Assert.Equal(2, GameLogic.curentLevelNumber);
		Assert.Equal(IF_MENU_ID.LOADING_LOGO, IF_Menu.active.id);
		Assert.Equal(IF_MENU_ID.NONE, IF_Interface.menuID);
		Assert.Equal(new[] { "01_menu", "03_briefing" }, EngineHost.loadedLevels);
	}

	[Theory]
	[InlineData("NEW_GAME 0", "04_intro", 0, 0)]
	[InlineData("NEW_GAME -1", "03_briefing", 1, 3)]
	[InlineData("CONTINUE_GAME 0", "03_briefing", 0, 3)]
	[InlineData("EXTRA 0", "05_final", 3, 3)]
	public void MissionStartsPickIntroOrBriefing(string click, string level, int location, int levelNumber)
	{
		Start();
		GameLogic.curentLocationNumber = 1;
		// Level 5 for NEW_GAME 0 shows that this click resets both numbers to 0 instead of keeping
		// them.
		GameLogic.curentLevelNumber = click == "NEW_GAME 0" ? 5 : levelNumber;
		// NEW_GAME -1 keeps the current location and level, while CONTINUE_GAME and EXTRA set only
		// the location (0 and 3) and keep level 3.
		Run("click " + click);
		Assert.Equal(level, EngineHost.loadedLevels.Last());
		Assert.Equal(location, GameLogic.curentLocationNumber);
		Assert.Equal(levelNumber, GameLogic.curentLevelNumber);
	}

	// The lite gate (location above 0 once level 7 of location 0 is won) and locations from 3 refused.
	[Theory]
	[InlineData(true, false, 1, "UPGRADE_DLC_PROPOSAL")]
	[InlineData(true, false, 0, "04_intro")]
	[InlineData(true, true, 1, "03_briefing")]
	[InlineData(false, false, 1, "03_briefing")]
	[InlineData(false, false, 3, "MAIN_MENU")]
	public void ContinueGameGatesLiteAndRefusesFromThree(bool lite, bool unlocked, int value, string result)
	{
		Platform("_isLite", lite);
		// Level index 6 of location 0 is won, which is level 7 for the lite gate.
		Points(0, 6);
		if (unlocked) {
			Upgrade.Unlock();
		}
		Start();
		Run("click CONTINUE_GAME " + value);
		// Results that start with a digit are level names to load; the others are menus that stay
		// active without a load.
		bool loads = char.IsDigit(result[0]);
		Assert.Equal(loads ? result : "01_menu", EngineHost.loadedLevels.Last());
		Assert.Equal(loads ? IF_MENU_ID.LOADING_LOGO.ToString() : result, IF_Menu.active.id.ToString());
		// Only the lite refusal sends the upgrade event.
		Assert.Equal(result == "UPGRADE_DLC_PROPOSAL", FlurryBinding.events.Contains("In_Upgrade_from_location_select"));
		// A refused click leaves the location at its starting 0.
		Assert.Equal(loads ? value : 0, GameLogic.curentLocationNumber);
	}

	[Fact]
	public void CloseRunsThePendingVideoActionOnceThenReloadsTheMenu()
	{
		Start();
		int runs = 0;
		// A pending after-video action runs on the first CLOSE and is then cleared.
		InterfaceLogicMainMenu.doAfterVideo = () => runs++;
		UI.successBack.action = IF_ACTION.BATTLE;
		Run("click CLOSE 0");
		Assert.Equal(1, runs);
		Assert.Null(InterfaceLogicMainMenu.doAfterVideo);
		Assert.Equal(new[] { "01_menu" }, EngineHost.loadedLevels);
		// The second CLOSE finds nothing to run and only reloads the menu; the success back action
		// has been reset to NONE by then.
		Run("click CLOSE 0");
		Assert.Equal(1, runs);
		Assert.Equal(new[] { "01_menu", "01_menu" }, EngineHost.loadedLevels);
		Assert.Equal(IF_MENU_ID.LOADING_LOGO, IF_Menu.active.id);
		Assert.Equal(IF_ACTION.NONE, UI.successBack.action);
	}

	[Fact]
	public void SoundToggleSavesSetsIconAndVolume()
	{
		Start();
		Run("click SOUND_TOGGLE 0");
		// The default of -1 tells a missing key apart from a saved 0.
		Assert.Equal(0, PlayerPrefs.GetInt("apvdz_sound", -1));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1, Index("sound_icon_0"));
		Assert.Equal(new[] { "Main_Menu_Sound" }, FlurryBinding.events);
		Assert.Equal(new[] { "Main_Menu_Sound" }, Analytics.events);
		// Tapping the scene's sound object toggles the sound back on.
		Run("tap sound");
		Assert.Equal(1, PlayerPrefs.GetInt("apvdz_sound", -1));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(0, Index("sound_icon_0"));
	}

	[Fact]
	public void StartMutesFromTheSavedSound()
	{
		PlayerPrefs.SetInt("apvdz_sound", 0);
		Start();
		// The saved 0 is applied when the menu starts: sound off, volume 0 and icon frame 1.
		Assert.Equal(0, InterfaceAPvDZ.GetSound());
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1, Index("sound_icon_0"));
		Run("tap sound");
		Assert.Equal(1, InterfaceAPvDZ.GetSound());
	}

	// CheckSound never hears other music here, so a pause keeps the sound on and saves nothing.
	[Fact]
	public void PauseKeepsTheSoundWhileNoOtherMusicPlays()
	{
		Start();
		EngineHost.SendApplicationPause(true);
		EngineHost.SendApplicationPause(false);
		Assert.Equal(1, InterfaceAPvDZ.GetSound());
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(PlayerPrefs.HasKey("apvdz_sound"));
	}

	[Fact]
	public void ResetSetsThePackedUpgradeAndRelabels()
	{
		Start();
		// Each RESET value sets an upgrade and rewrites that upgrade's label at once.
		Run("click RESET 10", "click RESET 20");
		Assert.Equal(1, Upgrade.GetValue(UPGRADE_ENTITY.PEAS));
		Assert.Equal(2, Upgrade.GetValue(UPGRADE_ENTITY.PEPPER));
		Assert.Equal("Peas: 1", Text("upgrade_label_3"));
		Assert.Equal("Pepper: 2", Text("upgrade_label_6"));
		// RESET -1 leaves Peas at 1 and Sunflower at 0.
		Run("click RESET -1");
		Assert.Equal(1, Upgrade.GetValue(UPGRADE_ENTITY.PEAS));
		Assert.Equal(0, Upgrade.GetValue(UPGRADE_ENTITY.SUNFLOWER));
	}

	[Fact]
	public void IncreaseCoinAndBuddyCredits()
	{
		Upgrade.SetValue(UPGRADE_ENTITY.TOMATO, 2);
		Start();
		Run("click INCREASE_COIN 0");
		Assert.Equal(1000, Upgrade.GetCoins());
		// BUDDY_CREDITS clears the coins and also the TOMATO level set before Start, taking it
		// from 2 to 0.
		Run("click BUDDY_CREDITS 0");
		Assert.Equal(0, Upgrade.GetCoins());
		Assert.Equal(0, Upgrade.GetValue(UPGRADE_ENTITY.TOMATO));
	}

	[Fact]
	public void CheatCheckTapsTheScenesCheat()
	{
		Platform("_canCheat", true);
		Start();
		// The cheat needs three taps; two give nothing.
		Run("tap sunflower", "tap sunflower");
		Assert.Equal(0, Upgrade.GetCoins());
		Run("tap sunflower");
		Assert.Equal(1000, Upgrade.GetCoins());
	}

	[Fact]
	public void PlaySendsItsEventAndOpensTheLocations()
	{
		Start();
		Run("tap play");
		Assert.Equal(new[] { "Main_Menu_Play" }, FlurryBinding.events);
		Assert.Equal(new[] { "Main_Menu_Play" }, Analytics.events);
		Assert.Equal(IF_MENU_ID.LOCATION, IF_Menu.active.id);
	}

	[Theory]
	[InlineData(1, "Main_Menu_Achievements", IF_MENU_ID.MAIN_MENU)]
	[InlineData(2, "Later_Game_Lite_Version", IF_MENU_ID.MAIN_MENU)]
	[InlineData(3, "Main_Menu_Credits", IF_MENU_ID.MAIN_MENU)]
	[InlineData(4, null, IF_MENU_ID.CREDITS_MENU)]
	public void ButtonShowEventsAndCredits(int value, string name, IF_MENU_ID menu)
	{
		Start();
		Run("click BUTTON_SHOW " + value);
		// Value 4 opens the credits menu and sends no event, while values 1 to 3 each send one
		// event and leave the main menu active.
		string[] expected = name == null ? new string[0] : new[] { name };
		Assert.Equal(expected, FlurryBinding.events);
		Assert.Equal(expected, Analytics.events);
		Assert.Equal(menu, IF_Menu.active.id);
	}

	[Theory]
	[InlineData("BUY_ITEMS 0", "event", "In_shop_from_Main_Menu")]
	[InlineData("SOCIAL_MENU 0", "log", "Social.ShowAchievementsUI: no platform here")]
	[InlineData("SOCIAL_MENU 1", "log", "Social.ShowLeaderboardUI: no platform here")]
	[InlineData("CHARBOOST_MORE_APPS 0", "log", "Chartboost: showMoreApps at Default: no more-apps page here")]
	[InlineData("RATE 0", "url", "https://play.google.com/store/apps/details?id=com.iamvegend.gp")]
	[InlineData("UPGRADE_MENU 0", "popup", "UPGRADE_MENU")]
	[InlineData("EXIT 0", "quit", "")]
	public void OtherMenuButtons(string click, string kind, string expected)
	{
		Start();
		Run("click " + click);
		switch (kind) {
		case "event": Assert.Equal(new[] { expected }, FlurryBinding.events); Assert.Equal(new[] { expected }, Analytics.events); break;
		case "log": Assert.Contains(expected, EngineHost.log); break;
		case "url": Assert.Equal(new[] { expected }, EngineHost.openedUrls); break;
		case "popup": Assert.Equal(expected, Popup.ToString()); break;
		}
		// quitRequested is checked for every button, so EXIT is the only one that asks to quit.
		Assert.Equal(kind == "quit", EngineHost.quitRequested);
	}

	[Theory]
	[InlineData(IF_ACTION.ID0, 0)]
	[InlineData(IF_ACTION.ID1, 1)]
	[InlineData(IF_ACTION.ID2, 2)]
	public void ChoiceCallbackRunsOnce(IF_ACTION action, int answer)
	{
		Start();
		UI.choiceCallback = calls.Add;
		// The button is clicked twice, but the callback is cleared after its first answer, so the
		// value goes in once.
		Run("click " + action + " 0", "click " + action + " 0");
		Assert.Equal(new[] { answer }, calls);
		Assert.Null(UI.choiceCallback);
	}

	[Fact]
	public void MenuStartWritesTheLabelsAndPlacesTheBack()
	{
		Upgrade.SetValue(UPGRADE_ENTITY.CORN, 2);
		Start();
		Assert.Equal("Corn: 2", Text("upgrade_label_2"));
		Assert.Equal("Sunflower: 0", Text("upgrade_label_0"));
		Transform back = MenuScene.Find("back").transform;
		// At the default screen the back sits at y = −3.84 with unit scale.
		Assert.Equal(new Vector3(0, -3.84f, 0), back.position);
		Assert.Equal(Vector3.one, back.localScale);
		Assert.Null(IF_Menu.activePopup);
	}

	[Fact]
	public void BackScalesWithTheScreenWidth()
	{
		// The scene is built here instead of through Start so that the screen size is in place
		// before the menu wakes.
		EngineHost.RegisterLevel("01_menu", MenuScene.Build);
		EngineHost.SetScreen(2048, 768);
		Application.LoadLevelAsync("01_menu");
		EngineHost.Step();
		// A 2048 × 768 screen scales the back by 2 on all three axes.
		Assert.Equal(new Vector3(2, 2, 2), MenuScene.Find("back").transform.localScale);
	}

	// The full-version offer: lite, locked, level 1 won; once per run, not on a reload.
	[Theory]
	[InlineData(true, false, true, true)]
	[InlineData(false, false, true, false)]
	[InlineData(true, true, true, false)]
	[InlineData(true, false, false, false)]
	public void LiteStartOffersTheFullVersionOncePerRun(bool lite, bool unlocked, bool won, bool offered)
	{
		Platform("_isLite", lite);
		if (unlocked) {
			Upgrade.Unlock();
		}
		if (won) {
			Points(0, 0);
		}
		Start();
		Assert.Equal(offered ? IF_MENU_ID.UPGRADE_DLC_MENU : IF_MENU_ID.NONE, Popup);
		// The second Start acts as a reload in the same run, and the offer does not come back.
		Start();
		Assert.Equal(IF_MENU_ID.NONE, Popup);
	}

	[Fact]
	public void ReloadedMenuHandlesAClickOnce()
	{
		Start();
		Start();
		// After the reload only one menu answers the click, so the coins rise by 1000 once, not
		// twice.
		Run("click INCREASE_COIN 0");
		Assert.Equal(1000, Upgrade.GetCoins());
	}
}

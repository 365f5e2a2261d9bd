/*
 * Runs the main menu scene. Start subscribes a click handler to the shared interface click event,
 * fills the upgrade labels, fits the background to the screen and, once per run, may open the
 * upgrade menu. Each click is routed by its action to scene loads, shop or upgrade calls,
 * analytics events or one-shot callbacks. OnDestroy removes the handler, so Start and OnDestroy
 * must stay paired or a dead handler stays subscribed.
 */
using UnityEngine;

public class InterfaceLogicMainMenu : MonoBehaviour
{
	public Transform back;
	/// <summary>
	/// Static one-shot callback. Both CLOSE and CLOSE_VIDEO run it and then clear it; when it is
	/// set, CLOSE runs it instead of returning to the menu scene.
	/// </summary>
	static public System.Action doAfterVideo;

	public void Start()
	{
		IF_Interface.Click += _Click;

		SetUpgradeText();

		// Multiplies the existing scale rather than setting it. For example, width 2048 with
		// pixelSize 0.01 gives 2048/1024 * 0.01/0.01 = 2, so the background doubles.
		back.localScale *= InputManager.dimentions.x / 1024 * InputManager.pixelSize / 0.01f;
		// Sets the background's y to minus the orthographic size, which is half the camera's view
		// height.
		back.position = -Vector3.up * Camera.main.orthographicSize;

		// The flag is static, so it survives scene reloads and the offer opens at most once per
		// run.
		if(!_wasProposal)
		{
			_wasProposal = true;
			if(APvDZ_Platform.isLite && !Upgrade.WasUnlocked() && APvDZ_Progress.GetLevelPoints(0, 0) > 0)
				IF_Menu.Activate(IF_MENU_ID.UPGRADE_DLC_MENU, true);
		}
	}

	public void OnDestroy()
	{
		IF_Interface.Click -= _Click;
	}

	static public bool fPosting = false;
	static public bool tPosting = false;
	static bool _wasProposal = false;

	/// <summary>
	/// Returns true by default. CLOSE, NEW_GAME and some CONTINUE_GAME paths return false, and
	/// FORWARD passes on the result of the action it re-dispatches.
	/// </summary>
	bool _Click(IF_ACTION action, int value)
	{
		InputManager.Interface.ClickSound(0);
		
		switch(action)
		{
		case IF_ACTION.CLOSE:
			if(doAfterVideo != null)
			{
				doAfterVideo();
				doAfterVideo = null;
			}
			else
			{
				InputManager.Interface.successBack.action = IF_ACTION.NONE;
				IF_Menu.Activate(IF_MENU_ID.LOADING_LOGO);
				Application.LoadLevelAsync("01_menu");
			}
			return false;
		
		case IF_ACTION.NEW_GAME:
			if(value >= 0)
			{
				// Value packs location and level with 15 levels per location; 17 gives location 1,
				// level 2. A negative value keeps the current selection.
				GameLogic.curentLocationNumber = value / 15;
				GameLogic.curentLevelNumber = value % 15;
			}
			IF_Menu.Activate(IF_MENU_ID.LOADING_LOGO);
			IF_Interface.menuID = IF_MENU_ID.NONE;

			// Only index 0 (first level of the first location) plays the intro; every other level,
			// kept or given, goes to the briefing.
			if(GameLogic.curentLocationNumber > 0 || GameLogic.curentLevelNumber > 0)
				Application.LoadLevelAsync("03_briefing");
			else
				Application.LoadLevelAsync("04_intro");
			return false;
		
		case IF_ACTION.RESET:
			if(value >= 0)
			{
				// Value packs entity and upgrade level three per entity; 7 gives entity 2, level
				// 1. The labels are refreshed so they show the new value.
				Upgrade.SetValue((UPGRADE_ENTITY)(value / 3), value % 3);
				SetUpgradeText();
			}
			break;
		
		case IF_ACTION.SOUND_TOGGLE:
			FlurryBinding.LogEvent("Main_Menu_Sound");
			Analytics.SendEvent("Main_Menu_Sound", false);

			InputManager.Interface.ToggleSound();
			break;

		case IF_ACTION.SOCIAL_MENU:
			if(value == 0)
				Social.ShowAchievementsUI();
			else
				Social.ShowLeaderboardUI();
			break;

		case IF_ACTION.BUY_ITEMS:
			FlurryBinding.LogEvent("In_shop_from_Main_Menu");
			Analytics.SendEvent("In_shop_from_Main_Menu", false);
			break;

		case IF_ACTION.BUY_ITEM_PLANT:
			ShopLogic.BuyPlant(value);
			break;

		case IF_ACTION.BUY_ITEM_SPEC:
			ShopLogic.BuySpec(value, true);
			break;

		case IF_ACTION.BUY_ITEM_SUPER:
			ShopLogic.BuySuper(value);
			break;

		case IF_ACTION.CLAIM_MONEY:
			ShopLogic.BuyCoin(value);
			break;

		case IF_ACTION.BUDDY_CREDITS:
			Upgrade.Reset();
			break;

		case IF_ACTION.PROGRESS_RESULT:
		case IF_ACTION.RESET_PROGRESS:
			break;

		case IF_ACTION.INCREASE_COIN:
			Upgrade.AddCoins(1000);
			break;

		case IF_ACTION.FORWARD:
			ShopLogic.CloseNotEnough();
			// Treats value as the action to run and re-dispatches it with value 1.
			return _Click((IF_ACTION)value, 1);

		case IF_ACTION.CONTINUE_GAME:
			// Opens the upgrade proposal instead of loading when the build is lite and not
			// unlocked, location 0 level 6 has points, and a location above 0 was picked.
			if(APvDZ_Progress.GetLevelPoints(0, 6) > 0 && value > 0 && APvDZ_Platform.isLite && !Upgrade.WasUnlocked())
			{
				FlurryBinding.LogEvent("In_Upgrade_from_location_select", APvDZ_Platform.isLite);
				Analytics.SendEvent("In_Upgrade_from_location_select", APvDZ_Platform.isLite);
				IF_Menu.Activate(IF_MENU_ID.UPGRADE_DLC_PROPOSAL);
				return false;
			}

			// Values of 3 or more return here without loading anything.
			if(value >= 3)
				return false;

			if(value >= 0)
				GameLogic.curentLocationNumber = value;

			IF_Menu.Activate(IF_MENU_ID.LOADING_LOGO);
			IF_Interface.menuID = IF_MENU_ID.NONE;

			// The level number is not reset here, so the intro plays only when location 0 is
			// picked and the kept level is 0.
			if(value == 0 && GameLogic.curentLevelNumber == 0)
				Application.LoadLevelAsync("04_intro");
			else
				Application.LoadLevelAsync("03_briefing");

			break;
		case IF_ACTION.BUY_UPGRADE_FULL_GAME:
			// Values 0 and 10 start a purchase; any other value restores index value-1, so 3
			// restores 2.
			if(value == 0 || value == 10)
			{
                // With no purchase link set, coin purchase 7 is used in its place.
                if (string.IsNullOrEmpty(APvDZ_Platform.buyLink)	)
                {
                    ShopLogic.BuyCoin(7);
					Debug.Log("No link!");
                }
                else
                {
                    Application.OpenURL(APvDZ_Platform.buyLink);
                }
				
				switch(value)
				{
				case 0:
					FlurryBinding.LogEvent("Full_Game_Lite_Version");
					Analytics.SendEvent("Full_Game_Lite_Version", false);
					break;
					
				case 10:
					FlurryBinding.LogEvent("Buy_Game_Lite_Version");
					Analytics.SendEvent("Buy_Game_Lite_Version", false);
					break;
				}
			}
			else
			{
				Debug.Log("Restore upgrade");
				ShopLogic.RestoreUpgrade(value-1);
			}
			break;

		case IF_ACTION.CHEAT_CHEK:
		{
			Cheat ch = (Cheat)GameObject.FindObjectOfType(typeof(Cheat));
			if(ch != null)
				ch.Tap();
			break;
		}
		
		case IF_ACTION.BUTTON_SHOW:
			switch(value)
			{
			case 0:
				FlurryBinding.LogEvent("Main_Menu_Play");
				Analytics.SendEvent("Main_Menu_Play", false);
				break;
				
			case 1:
				FlurryBinding.LogEvent("Main_Menu_Achievements");
				Analytics.SendEvent("Main_Menu_Achievements", false);
				break;
				
			case 2:
				FlurryBinding.LogEvent("Later_Game_Lite_Version");
				Analytics.SendEvent("Later_Game_Lite_Version", false);
				break;
				
			case 3:
				FlurryBinding.LogEvent("Main_Menu_Credits");
				Analytics.SendEvent("Main_Menu_Credits", false);
				break;
				
			case 4:
				IF_Menu.Activate(IF_MENU_ID.CREDITS_MENU);
				break;
			}
			break;
		
		case IF_ACTION.EXIT:
			Application.Quit();
			break;
		
		case IF_ACTION.ID0:
			if(InputManager.Interface.choiceCallback != null)
			{
				// Each choice passes its index and then clears the callback, so it fires at most
				// once.
				InputManager.Interface.choiceCallback(0);
				InputManager.Interface.choiceCallback = null;
			}
			break;
			
		case IF_ACTION.ID1:
			if(InputManager.Interface.choiceCallback != null)
			{
				InputManager.Interface.choiceCallback(1);
				InputManager.Interface.choiceCallback = null;
			}
			break;
			
		case IF_ACTION.ID2:
			if(InputManager.Interface.choiceCallback != null)
			{
				InputManager.Interface.choiceCallback(2);
				InputManager.Interface.choiceCallback = null;
			}
			break;
		case IF_ACTION.EXTRA:
			// Location 3 is set before the final scene loads.
			GameLogic.curentLocationNumber = 3;
			Application.LoadLevelAsync("05_final");
			break;
		
		case IF_ACTION.RATE:
			Review_APvDZ.Leave();
			break;
		
		case IF_ACTION.CLOSE_VIDEO:
			if(doAfterVideo != null)
			{
				doAfterVideo();
				doAfterVideo = null;
			}
			break;
			
		case IF_ACTION.CHARBOOST_MORE_APPS:
			ChartboostSDK.CBExternal.showMoreApps(ChartboostSDK.CBLocation.Default);
			break;
			
		case IF_ACTION.UPGRADE_MENU:
			IF_Menu.Activate(IF_MENU_ID.UPGRADE_MENU, true);
			break;
			
		case IF_ACTION.AD_VIDEO_300_MONEY:
			// The first delegate runs after the video and adds 300 coins; the second delegate is
			// empty.
			AdsSdkController.ShowVideo(delegate{
				Upgrade.AddCoins(300);
				InputManager.Interface.winLoseAnimation[0].UpdateExtraCoins(300);
			}, delegate{
			}, false);
			break;
		}
		
		return true;
	}
	
	/// <summary>
	/// Writes seven labels, upgradeLabe[0] to [6], so that array must hold at least seven entries.
	/// </summary>
	void SetUpgradeText()
	{		
		InputManager.Interface.upgradeLabe[0].SetText("Sunflower: " + Upgrade.GetValue(UPGRADE_ENTITY.SUNFLOWER));
		InputManager.Interface.upgradeLabe[1].SetText("Tomato: " + Upgrade.GetValue(UPGRADE_ENTITY.TOMATO));
		InputManager.Interface.upgradeLabe[2].SetText("Corn: " + Upgrade.GetValue(UPGRADE_ENTITY.CORN));
		InputManager.Interface.upgradeLabe[3].SetText("Peas: " + Upgrade.GetValue(UPGRADE_ENTITY.PEAS));
		InputManager.Interface.upgradeLabe[4].SetText("Cucumber: " + Upgrade.GetValue(UPGRADE_ENTITY.CUCUMBER));
		InputManager.Interface.upgradeLabe[5].SetText("Pumpkin: " + Upgrade.GetValue(UPGRADE_ENTITY.PUMPKIN));
		InputManager.Interface.upgradeLabe[6].SetText("Pepper: " + Upgrade.GetValue(UPGRADE_ENTITY.PEPPER));
	}	
}

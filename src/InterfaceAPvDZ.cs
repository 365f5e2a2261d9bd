/*
 * Runs the in-game heads-up and popup layer: a wave progress bar, a boss icon picked per level, a
 * carrot counter, a sound toggle saved in PlayerPrefs, coin and shop badges, and popups for hints,
 * achievements, missing specials and purchase choices. Init(Vector2) removes platform-specific
 * objects before the base init runs, and Init(float[]) lays out wave markers. SetProgress only
 * sets a target, which Update approaches at a capped rate each frame. The popups pause the game
 * through GameLogic.Pause and open menus with IF_Menu.Activate. Sound state is a static field
 * shared by all instances; Start loads it and ToggleSound flips it.
 */
using UnityEngine;
using System;
using System.Collections;

public class InterfaceAPvDZ : IF_Interface
{
	public IF_ButtonColor1x1 earthQuake;

	public IF_Text[] levelNumber;

	public IF_ImageMulti1x1 toolbarIcon;

	public GameObject toolbarWave;

	/// <summary>
	/// Copies of toolbarWave placed along the bar, kept so the next Init(float[]) can destroy them
	/// before laying out new ones.
	/// </summary>
	private GameObject[] _waves;

	public IF_Image3x1[] progresses;
	/// <summary>
	/// Both fields hold 1 minus the progress, so 1 means no progress yet; Update moves
	/// _progressCurrent toward _progressTarget.
	/// </summary>
	private float _progressTarget = 1;
	private float _progressCurrent = 1;


	public static bool isAsia;
	public CarrotProgress carrots;

	public IF_Text[] upgradeLabe;

	public IF_Text caption;
	public IF_Text text;
	public IF_ButtonColor1x1 skipButton;

	public Material flashMat;
	public IF_ButtonColor1x1 failBack;
	public IF_Text[] failTexts;

	public IF_ImageMulti1x1[] soundIcons;

	public IF_ContainerAchievement achievementContainer;
	public IF_ContainerShop shopContainer;

	public IF_Text[] coins;

	public Transform specContainer;
	public SpecialButton[] specButton;
	public HintBack[] specHint;
	public IF_Text[] shopEnabledCount;

	public IF_ButtonColor1x1 successBack;
	public IF_ImageMulti1x1[] successIcon;
	public IF_Text[] successText;

	public IF_ImageMulti1x1[] needIcon;
	public IF_Text[] needText;
	public IF_ButtonColor3x1[] needButton;
	public IF_ButtonColor3x1 notEnoughBuy;
	public IF_ButtonColor1x1 notEnoughClose;
	public IF_Text notEnoughText;

	public IF_Image1x1[] hints;
	public IF_Text[] hintTexts;

	/* AWARDS/DIPLOMAS/AND OTHER NEEDED THINGS */
	public IF_Text[] achievementText;
	public IF_ImageMulti1x1 achievementIcon;
	public IF_ButtonColor1x1[] socialButton;

	public WinLoseAnimation[] winLoseAnimation;
	public IF_Menu briefingMenu;
	public IF_Menu fadeMenu;
	public IF_Menu[] needChangeBackMenu;
	public Material[] needChangeBackMat;

	public IF_Text offerText;
	public IF_ImageMulti1x1 offerIcon;
	public IF_ButtonColor1x1 offerButton;
	public IF_Text[] offerCaption;
	public IF_ButtonColor1x1 offerClose;
	public IF_ContainerShop[] containerShop;

	public GameObject[] platformGameObjects; //0 - game center, 1 - sms/paypal, 2 - buy all, 3 - coins, 4 - unlock everything, 5 - skip, 6 - fb, 7 - share number in windows phone, 8 - fb congrats, 9 - share number in windows phone congrats, 10 - buy sms, 11 - buy paypal plat. 12 - restore purchase

	public IF_ImageMulti1x1 choiceIcon;
	public IF_Text choiceCaption;
	public IF_Text choiceDescription;
	public IF_ButtonColor3x1[] choiceButtons;
	public IF_Text[] choicePrices;
	public Action<int> choiceCallback;
	public Transform donateButton;

	public GameObject[] secretTop;
	public IF_ButtonColor3x1 secretButton;
	public IF_Text secretButtonText;
	public IF_Text secretWinText;
	public IF_ImageMulti1x1[] secretWinIcons;

	#region API
	public override void Init(Vector2 size)
	{
		Debug.Log("isAsia = " + isAsia);
		SetPlatformDependent();
		base.Init(size);
		// Puts the specials container at a fixed offset from the corner at minus half the size;
		// for a size of (10, 6) it lands at (-5 + 1.47, -3 + 0.36) = (-3.53, -2.64, 0).
		specContainer.localPosition = ((Vector3)size) * -0.5f + new Vector3(1.47f, 0.36f, 0f);
	}

	public void Init(float[] waves)
	{
		// The template's renderer is turned on before cloning so the copies get an enabled
		// renderer, and turned off afterwards so the template itself is not drawn.
		toolbarWave.renderer.enabled = true;
		if (_waves != null)
		{
			foreach (GameObject wave in _waves)
			{
				Destroy(wave);
			}
			_waves = null;
		}
		ArrayList newList = new ArrayList();
		// The last entry is the total, and it gets no marker; arrays of zero or one entries
		// produce no markers. The markers are created inactive.
		for (int i = 0; i < waves.Length - 1; i++)
		{
			GameObject newWave = (GameObject)Instantiate(toolbarWave);
			newWave.SetActive(false);
			newWave.transform.parent = toolbarWave.transform.parent;
			// For waves {10, 20, 40}, the markers sit at 2.72 * (1 - 10/40) = 2.04 and 2.72 * (1 -
			// 20/40) = 1.36; the next line snaps each value down to a step of 0.02.
			float x = 2.72f * (1f - waves[i] / waves[waves.Length - 1]);
			x = Mathf.Floor(x * 50f) / 50f;
			newWave.transform.localPosition = new Vector3(x, 0f, 0f);
			newList.Add(newWave);
		}
		_waves = (GameObject[])newList.ToArray(typeof(GameObject));
		toolbarWave.renderer.enabled = false;

		toolbarIcon.transform.localPosition = Vector3.right * 2.72f;

		_progressTarget = 1f;
		_progressCurrent = 1f;
	}

	public void SetProgress(float value)
	{
		// A value of 0.3 gives a target of 0.7, and out-of-range values are clamped first.
		_progressTarget = 1f - Mathf.Clamp(value, 0f, 1f);
	}

	private void Update()
	{
		float move = _progressCurrent - _progressTarget;
		// The bar moves at most 0.1 per second, so going from 1 to 0.7 takes about three seconds
		// however large the jump is.
		move = Mathf.Clamp(move, -0.1f * Time.deltaTime, 0.1f * Time.deltaTime);
		_progressCurrent -= move;
		// When boxPoints is positive the direction flips: the marker starts at 0 and moves right,
		// and the two segments trade roles. For example, with current 0.25 and no box points, the
		// marker is at 0.68, segment 0 is 3.28 * 0.75 = 2.46 wide and segment 1 is 0.82 wide;
		// neither width drops below 0.12.
		if (GameLogic.boxPoints > 0)
		{
			toolbarIcon.transform.localPosition = Vector3.right * 2.72f * (1 - _progressCurrent);
			progresses[0].SetNewWidth(Mathf.Max(0.12f, 3.28f * _progressCurrent), true);
			progresses[1].SetNewWidth(Mathf.Max(0.12f, 3.28f * (1f - _progressCurrent)), false);
		}
		else
		{
			toolbarIcon.transform.localPosition = Vector3.right * 2.72f * _progressCurrent;
			progresses[0].SetNewWidth(Mathf.Max(0.12f, 3.28f * (1f - _progressCurrent)), true);
			progresses[1].SetNewWidth(Mathf.Max(0.12f, 3.28f * _progressCurrent), false);
		}

		if (flashMat != null)
		{
			// The mask scrolls left 0.25 per second and wraps back into the range (0, 1].
			Vector2 offset = flashMat.GetTextureOffset("_Mask");
			offset.x -= 0.25f * Time.deltaTime;
			if (offset.x <= 0f)
			{
				offset.x += 1f;
			}
			flashMat.SetTextureOffset("_Mask", offset);
		}
	}

	public void SetBoss(BOSS_TYPE value)
	{
		Debug.Log("SetBoss " + value);
		int index = 0;
		// Both segments are parked at x 100 and the chosen case brings one back to the origin. An
		// enum value not listed below keeps icon index 0 and leaves both segments parked.
		progresses[0].transform.localPosition = Vector3.right * 100f;
		progresses[1].transform.localPosition = Vector3.right * 100f;
		switch (value)
		{
			case BOSS_TYPE.NONE:
				index = 13;
				// Only the NONE case depends on boxPoints: it picks icon 7 with segment 1, or icon
				// 13 with segment 0. Every boss case uses segment 1.
				if (GameLogic.boxPoints > 0)
				{
					index = 7;
					progresses[1].transform.localPosition = Vector3.zero;
				}
				else
				{
					progresses[0].transform.localPosition = Vector3.zero;
				}
				break;
			case BOSS_TYPE.DEFAULT:
				index = 14;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.TOMATO:
				index = 12;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.CORN:
				index = 11;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.EGGPLANT:
				index = 10;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.ZOMBOPOLEON:
				index = 1;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.DYSON:
				index = 8;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.KING:
				index = 6;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.PUMPKIN:
				index = 3;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.CUCUMBER:
				index = 2;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.PEPPER:
				index = 4;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.PEAS:
				index = 7;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.FROGGY:
				index = 5;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
			case BOSS_TYPE.DRACULA:
				index = 9;
				progresses[1].transform.localPosition = Vector3.zero;
				break;
		}
		toolbarIcon.SetIndex(index);

		// On carrot levels the bar group's grandparent is parked, and the counter is sized by the
		// number of carrot appearances, with each entry counted.
		if (GameLogic.carrotKillCount > 0)
		{
			progresses[0].transform.parent.parent.localPosition = Vector3.right * 100f;
			int carrotCount = 0;
			foreach (EnemyAppearance appearance in GameLogic.enemyAppearances)
			{
				if (appearance.enemyType == ENEMY_TYPE.CARROT)
					carrotCount++;
			}
			carrots.Init(carrotCount);
		}
		else
		{
			progresses[0].transform.parent.parent.localPosition = Vector3.zero;
			carrots.Init(0);
		}

		// Bonus chances also park the bar group, and this overrides the reset made just above.
		if (GameLogic.bonusChanses.totalCount > 0)
		{
			progresses[0].transform.parent.parent.localPosition = Vector3.right * 100f;
		}
	}

	public void SetCarrotKillCount(bool kill)
	{
		carrots.Mark(kill);
	}

	public static int GetSound()
	{
		// This returns -1 until some instance's Start has run.
		return _sound;
	}

	public int ToggleSound()
	{
		// The value flips between 0 and 1 and is saved under the same key that Start reads.
		_sound = 1 - _sound;
		PlayerPrefs.SetInt("apvdz_sound", _sound);
		SetSoundIcons(_sound);
		return _sound;
	}

	private void SetSoundIcons(int val)
	{
		foreach (IF_ImageMulti1x1 icon in soundIcons)
		{
			if (icon != null)
			{
				// When sound is on (1) each icon shows frame 0, and frame 1 when it is off; the
				// global listener volume is set to that same 0 or 1.
				icon.SetIndex(1 - val);
			}
		}
		AudioListener.volume = val;
	}

	public override void OnLevelWasLoaded(int level)
	{
		base.OnLevelWasLoaded(level);

		if (Upgrade.WasUnlocked())
		{
			Destroy(platformGameObjects[4]);
		}

		// The null check skips entries already destroyed, because Unity's == treats destroyed
		// objects as null. Entries 10 to 12 sit at the origin only in level 1 and are moved 10
		// units right elsewhere.
		for (int i = 10; i <= 12; i++)
		{
			if (platformGameObjects[i] != null)
			{
				platformGameObjects[i].transform.localPosition = level == 1 ? Vector3.zero : Vector3.right * 10f;
			}
		}
	}
	#endregion

	private static int _sound = -1;

	public override void Start()
	{
		base.Start();

		// On first run the default is on. If other music is already playing, sound is forced off
		// for this session without saving that choice.
		_sound = PlayerPrefs.GetInt("apvdz_sound", 1);
		if (CheckSound.IsMusicPlaying())
		{
			_sound = 0;
		}
		SetSoundIcons(_sound);

		AfterUpgrade();

		foreach (HintBack hb in specHint)
		{
			hb.SetVisible(false);
		}
	}

	public void OnApplicationPause(bool pause)
	{
		// On pause or resume, if outside music is playing and sound is on, ToggleSound turns it
		// off and also saves the off state.
		if (CheckSound.IsMusicPlaying())
		{
			if (_sound == 1)
			{
				ToggleSound();
			}
		}
	}

	#region SHOP
	public void AfterUpgrade()
	{
		shopContainer.AfterUpgrade();
		foreach (IF_Text coinText in coins)
		{
			coinText.SetText(Upgrade.GetCoins().ToString());
		}
		SetShopEnabledCount();
	}

	public void SetShopEnabledCount()
	{
		// The badges show the count returned for the current coins only when it is positive;
		// otherwise their text is cleared and the parent renderer is hidden.
		int available = Upgrade.GetShopEnabledCount(Upgrade.GetCoins());
		if (available > 0)
		{
			foreach (IF_Text text in shopEnabledCount)
			{
				text.SetText("" + available);
				text.transform.parent.renderer.enabled = true;
			}
		}
		else
		{
			foreach (IF_Text text in shopEnabledCount)
			{
				text.SetText(string.Empty);
				text.transform.parent.renderer.enabled = false;
			}
		}
	}

	public void ShowNeedSpec(int value)
	{
		GameLogic.Pause();

		// Each value picks a pair of shop entries and icons. Value 1, for example, uses entries 16
		// and 17, icons 3 and 4, and button values 2 and 3. Each description must have at least
		// two lines separated by '\n'.
		needIcon[0].SetIndex(value * 3);

		string[] splitted = ShopDesc.list[value * 2 + 14].description[(int)Localization_APvDZ.language].Split('\n');
		needText[0].SetText(splitted[0]);
		needText[1].SetText(splitted[1]);
		needText[2].SetText(ShopDesc.list[value * 2 + 14].price);

		needButton[0].value = value * 2;

		needIcon[1].SetIndex(value * 3 + 1);

		splitted = ShopDesc.list[value * 2 + 15].description[(int)Localization_APvDZ.language].Split('\n');
		needText[3].SetText(splitted[0]);
		needText[4].SetText(splitted[1]);
		needText[5].SetText(ShopDesc.list[value * 2 + 15].price);

		needButton[1].value = value * 2 + 1;

		IF_Menu.Activate(IF_MENU_ID.not_enough_spec, true);
	}
	#endregion

	#region HINTS
	public void SetHint(int id)
	{
		GameLogic.Pause();

		IF_Menu.Activate(IF_MENU_ID.hints, true);

		// Only the hint whose index equals id stays visible, so an id outside the array hides all
		// of them. The first hint text is shown only for id 10.
		for (int i = 0; i < hints.Length; i++)
		{
			if (hints[i] != null && hints[i].renderer != null)
			{
				hints[i].renderer.enabled = i == id;
			}
			else
			{
				Debug.Log("HINT ERROR");
			}
		}
		hintTexts[0].renderer.enabled = id == 10;
	}
	#endregion

	#region ACHIEVEMENTS
	/// <summary>
	/// Takes the oldest queued achievement and removes it from the queue; the queue must not be
	/// empty. Descriptions with more than four lines use lines 3 and 4 instead of lines 1 and 2.
	/// </summary>
	public void ShowGotAchievement()
	{
		IF_Menu.Activate(IF_MENU_ID.got_achievement, true);
		int id = (int)APvDZ_Progress.newAchievements[0];
		APvDZ_Progress.newAchievements.RemoveAt(0);

		AchievementDesc desc = AchievementDesc.list[id];
		string[] splitted = desc.description[(int)Localization_APvDZ.language].Split('\n');
		achievementText[0].SetText(splitted[0]);
		if (splitted.Length > 4)
		{
			achievementText[1].SetText(splitted[3] + "\n" + splitted[4]);
		}
		else
		{
			achievementText[1].SetText(splitted[1] + "\n" + splitted[2]);
		}
		achievementIcon.SetIndex(desc.iconIndex);
		// Without a social link the social buttons are left as they were, with their values and
		// disabled state unchanged.
		if (APvDZ_Platform.social_link != string.Empty)
		{
			socialButton[0].value = id;
			socialButton[0].SetDisable(false);
			socialButton[1].value = id;
			socialButton[1].SetDisable(false);
		}
	}
	#endregion

	public void ChangeBack(bool transparent)
	{

	}

	private void SetPlatformDependent()
	{
		// Runs from Init before base.Init, and it needs at least 16 entries, because entries 14
		// and 15 are destroyed every time.
		if (!APvDZ_Platform.isGameCenter)
		{
			Destroy(platformGameObjects[0]);
		}
		// Without shop coins, entries 1 to 3 and 10 to 12 are removed. With shop coins, entry 4 is
		// removed on Android, on non-lite builds or after an unlock. Entries 10 to 12 are removed
		// in both branches.
		if (!APvDZ_Platform.isShopCoins)
		{
			Destroy(platformGameObjects[1]);
			Destroy(platformGameObjects[2]);
			Destroy(platformGameObjects[3]);
			Destroy(platformGameObjects[10]);
			Destroy(platformGameObjects[11]);
			Destroy(platformGameObjects[12]);
		}
		else
		{
			if (APvDZ_Platform.current == PLATFORM.PLATFORM_ANDROID || !APvDZ_Platform.isLite || Upgrade.WasUnlocked())
			{
				Destroy(platformGameObjects[4]);
			}
			Destroy(platformGameObjects[10]);
			Destroy(platformGameObjects[11]);
			Destroy(platformGameObjects[12]);
		}
		// Entry 5 is removed when cheating is not allowed, when the saved cheat flag is 1, or when
		// the level points at (0, 6) are above zero.
		if (!APvDZ_Platform.canCheat || PlayerPrefs.GetInt("apvdz_was_cheat", 0) == 1 || APvDZ_Progress.GetLevelPoints(0, 6) > 0)
		{
			Destroy(platformGameObjects[5]);
		}
		if (APvDZ_Platform.social_link == string.Empty)
		{
			Destroy(platformGameObjects[6]);
			Destroy(platformGameObjects[7]);
		}
		if (APvDZ_Platform.current == PLATFORM.PLATFORM_FACEBOOK)
		{
			Destroy(platformGameObjects[4]);
		}
		Destroy(platformGameObjects[14]);
		Destroy(platformGameObjects[15]);
	}

	public void ShowAndroidChoice(int value, string smsPrice, string paypalPrice, Action<int> callback)
	{
		IF_Menu.Activate(IF_MENU_ID.choice, true);
		// An empty or null price hides that button. This method never shows a hidden button again,
		// so a later call with a price for it leaves it hidden.
		if (string.IsNullOrEmpty(smsPrice))
		{
			choiceButtons[0].gameObject.SetActive(false);
		}
		else
		{
			choicePrices[0].SetText(smsPrice);
		}
		if (string.IsNullOrEmpty(paypalPrice))
		{
			choiceButtons[1].gameObject.SetActive(false);
		}
		else
		{
			choicePrices[1].SetText(paypalPrice);
		}
		choiceButtons[0].value = choiceButtons[1].value = value;
		choiceIcon.SetIndex(value);
		choiceCaption.SetText(new string[]{ 
			ShopDesc.list[21].description[(int)Localization_APvDZ.language].Split('\n')[0],
			ShopDesc.list[22].description[(int)Localization_APvDZ.language].Split('\n')[0],
			ShopDesc.list[23].description[(int)Localization_APvDZ.language].Split('\n')[0],
			ShopDesc.list[24].description[(int)Localization_APvDZ.language].Split('\n')[0],
			ShopDesc.list[25].description[(int)Localization_APvDZ.language].Split('\n')[0],
			LocalizedTexts.values[65].values[(int)Localization_APvDZ.language],
			LocalizedTexts.values[65].values[(int)Localization_APvDZ.language],
			LocalizedTexts.values[56].values[(int)Localization_APvDZ.language],
			LocalizedTexts.values[69].values[(int)Localization_APvDZ.language],
			LocalizedTexts.values[69].values[(int)Localization_APvDZ.language],
			LocalizedTexts.values[69].values[(int)Localization_APvDZ.language]
		}[value]);
		choiceDescription.SetText(new string[]{
			ShopDesc.list[21].description[(int)Localization_APvDZ.language].Split('\n')[1],
			ShopDesc.list[22].description[(int)Localization_APvDZ.language].Split('\n')[1],
			ShopDesc.list[23].description[(int)Localization_APvDZ.language].Split('\n')[1],
			ShopDesc.list[24].description[(int)Localization_APvDZ.language].Split('\n')[1],
			ShopDesc.list[25].description[(int)Localization_APvDZ.language].Split('\n')[1],
			LocalizedTexts.values[66].values[(int)Localization_APvDZ.language],
			LocalizedTexts.values[66].values[(int)Localization_APvDZ.language],
			LocalizedTexts.values[58].values[(int)Localization_APvDZ.language],
			LocalizedTexts.values[70].values[(int)Localization_APvDZ.language],
			LocalizedTexts.values[70].values[(int)Localization_APvDZ.language],
			LocalizedTexts.values[70].values[(int)Localization_APvDZ.language]
		}[value]);
		// Only the caller's callback is stored here; nothing in this method invokes it.
		choiceCallback = callback;
	}
}

/*
 * Runs the in-game shop: buying plant upgrades, super upgrades and specs with coins, and buying
 * coins or unlocks through the store. When a coin purchase falls short, it opens the not-enough
 * popup and records in notEnoughtGroup and notEnoughtValue what was being bought. After a store
 * purchase, BuyCallback passes a success to BuyCoins, which adds coins and retries that pending
 * purchase; on failure it picks the screen to return to from the group. ShopStat is told of each
 * step for analytics, and every success fills the shared accept screen's three texts and six
 * icons.
 */
using UnityEngine;


public class ShopLogic {

	/// <summary>
	/// Maps the plant index passed to BuyPlant to the id used for stat items and description rows.
	/// </summary>
	static int[] _plantOrder = { 0, 1, 5, 3, 4, 2, 6 };

	/// <summary>
	/// Origin of the pending not-enough flow: 0 coin shop, 1 plant, 2 spec from the shop, 3 spec
	/// from elsewhere, 4 super upgrade, 5 store item 7, 6 store items 5 or 6; BuyCallback also
	/// handles 7.
	/// </summary>
	public static int notEnoughtGroup;
	public static int notEnoughtValue;

	/// <summary>
	/// PRICE_PLANT has rows of 8 per level: column value is the plant and column 7 belongs to
	/// BuySuper. For example, plant 2 at level 1 costs PRICE_PLANT[10]. The stat item is
	/// id*2+level, so value 5 (id 2) at level 0 logs item 4.
	/// </summary>
	public static bool BuyPlant(int value) {
		var level = Upgrade.GetValue((UPGRADE_ENTITY)value);
		var price = CONST.PRICE_PLANT[level * 8 + value];
		var id = _plantOrder[value];
		ShopStat.Start(STAT_START.SHOP_1_2, (STAT_ITEM)(id * 2 + level));
		if (Upgrade.SpendCoins(price)) {
			ShopStat.BuyOK();
			level++;
			Upgrade.SetValue((UPGRADE_ENTITY)value, level);
			InputManager.Interface.AfterUpgrade();
			IF_Menu.Activate(IF_MENU_ID.ACCEPT, true);
			InputManager.Interface.successBack.menuID = IF_MENU_ID.SHOP;
			// Level is already incremented, so the first purchase shows row id*2 and any later one
			// shows id*2+1; value 5 gives row 4, then row 5.
			int i = id * 2;
			if (level > 1) {
				i++;
			}
			// The description must hold at least two lines separated by '\n', or separated[1]
			// throws.
			var separated = ShopDesc.list[i].description[(int)Localization_APvDZ.language].Split('\n');
			InputManager.Interface.successText[0].SetText(separated[0]);
			InputManager.Interface.successText[1].SetText(separated[1]);
			InputManager.Interface.successText[2].SetText(ShopDesc.list[i].price);
			InputManager.Interface.successIcon[0].SetIndex(level);
			InputManager.Interface.successIcon[1].SetIndex(id);
			InputManager.Interface.successIcon[2].SetIndex(10);
			InputManager.Interface.successIcon[3].SetIndex(6);
			InputManager.Interface.successIcon[4].SetIndex(0);
			InputManager.Interface.successIcon[5].SetIndex(2);
			InputManager.Interface.ClickSound(1);
			return true;
		}
		notEnoughtGroup = 1;
		notEnoughtValue = value;
		IF_Menu.Activate(IF_MENU_ID.NOT_ENOUGHT, true);
		if (APvDZ_Platform.isShopCoins) {
			// The template is cut at '\n' into at least four pieces placed around the shortfall
			// and the pack's coin count.
			string[] arr = LocalizedTexts.values[16].values[(int)Localization_APvDZ.language].Split('\n');
			// The shortfall is always positive here, because SpendCoins failed.
			int shortfall = price - Upgrade.GetCoins();
			InputManager.Interface.notEnoughBuy.action = IF_ACTION.BUY_COINS;
			// The loop counts down and each match overwrites, so the lowest index whose
			// PRICE_COINS entry covers the shortfall wins, and the last NotEnough call keeps it.
			// For example, if entries 2, 3 and 4 all cover the shortfall, the button ends on pack
			// 2. If none covers it, the button value and text keep earlier values.
			for (int j = 4; j >= 0; j--) {
				if (shortfall <= CONST.PRICE_COINS[j]) {
					InputManager.Interface.notEnoughBuy.value = j;
					ShopStat.NotEnough((STAT_COIN)j);
					InputManager.Interface.notEnoughText.SetText(arr[0] + shortfall + arr[1] + "\n" + arr[2] + CONST.PRICE_COINS[j] + arr[3]);
				}
			}
		}
		InputManager.Interface.notEnoughClose.menuID = IF_MENU_ID.SHOP;
		InputManager.Interface.notEnoughClose.value = -1;
		InputManager.Interface.ChangeBack(false);
		return false;
	}

	/// <summary>
	/// Super upgrades take their price from column 7 of row value in PRICE_PLANT, log stat item
	/// 21+value and use description row value+26. Value 0 sets all seven plant entities to level 2;
	/// any other value calls AddDamage.
	/// </summary>
	public static bool BuySuper(int value) {
		int price = CONST.PRICE_PLANT[value * 8 + 7];
		ShopStat.Start(STAT_START.SHOP_1_2, (STAT_ITEM)(21 + value));
		if (Upgrade.SpendCoins(price)) {
			ShopStat.BuyOK();
			if (value == 0) {
				for (int i = 0; i < 7; i++) {
					Upgrade.SetValue((UPGRADE_ENTITY)i, 2);
				}
			} else {
				Upgrade.AddDamage();
			}
			InputManager.Interface.AfterUpgrade();
			IF_Menu.Activate(IF_MENU_ID.ACCEPT, true);
			InputManager.Interface.successBack.menuID = IF_MENU_ID.SHOP;
			var separated = ShopDesc.list[value + 26].description[(int)Localization_APvDZ.language].Split('\n');
			InputManager.Interface.successText[0].SetText(separated[0]);
			InputManager.Interface.successText[1].SetText(separated[1]);
			InputManager.Interface.successText[2].SetText(ShopDesc.list[value + 26].price);
			InputManager.Interface.successIcon[0].SetIndex(3);
			InputManager.Interface.successIcon[1].SetIndex(7);
			InputManager.Interface.successIcon[2].SetIndex(10);
			InputManager.Interface.successIcon[3].SetIndex(6);
			InputManager.Interface.successIcon[4].SetIndex(0);
			InputManager.Interface.successIcon[5].SetIndex(value);
			InputManager.Interface.ClickSound(1);
			return true;
		}
		notEnoughtGroup = 4;
		notEnoughtValue = value;
		IF_Menu.Activate(IF_MENU_ID.NOT_ENOUGHT, true);
		if (APvDZ_Platform.isShopCoins) {
			var arr = LocalizedTexts.values[16].values[(int)Localization_APvDZ.language].Split('\n');
			int shortfall = price - Upgrade.GetCoins();
			InputManager.Interface.notEnoughBuy.action = IF_ACTION.BUY_COINS;
			for (int j = 4; j >= 0; j--) {
				if (shortfall <= CONST.PRICE_COINS[j]) {
					InputManager.Interface.notEnoughBuy.value = j;
					ShopStat.NotEnough((STAT_COIN)j);
					InputManager.Interface.notEnoughText.SetText(arr[0] + shortfall + arr[1] + "\n" + arr[2] + CONST.PRICE_COINS[j] + arr[3]);
				}
			}
		}
		InputManager.Interface.notEnoughClose.menuID = IF_MENU_ID.SHOP;
		InputManager.Interface.notEnoughClose.value = -1;
		return false;
	}

	/// <summary>
	/// With fromShop false, the stat origin is EQUIPMENT_1_2 and no success screen is shown. On
	/// failure, group 3 is recorded and closing the popup returns to GAME with value 3.
	/// </summary>
	public static bool BuySpec(int value, bool fromShop) {
		ShopStat.Start(fromShop ? STAT_START.SHOP_1_2 : STAT_START.EQUIPMENT_1_2, (STAT_ITEM)(14 + value));
		int price = CONST.PRICE_SPEC[value];
		if (Upgrade.SpendCoins(price)) {
			ShopStat.BuyOK();
			// For values 0 to 5, even values add 1 and odd values add 3 to one slot (0–1 slot 2,
			// 2–3 slot 1, 4–5 slot 0); value 6 adds 5 to all three slots.
			switch (value) {
			case 0:
				Upgrade.AddSpec(2, 1);
				break;
			case 1:
				Upgrade.AddSpec(2, 3);
				break;
			case 2:
				Upgrade.AddSpec(1, 1);
				break;
			case 3:
				Upgrade.AddSpec(1, 3);
				break;
			case 4:
				Upgrade.AddSpec(0, 1);
				break;
			case 5:
				Upgrade.AddSpec(0, 3);
				break;
			case 6:
				Upgrade.AddSpec(0, 5);
				Upgrade.AddSpec(1, 5);
				Upgrade.AddSpec(2, 5);
				break;
			}
			if (fromShop) {
				IF_Menu.Activate(IF_MENU_ID.ACCEPT, true);
				InputManager.Interface.successBack.menuID = IF_MENU_ID.EQUIPMENT;
				var separated = ShopDesc.list[value + 14].description[(int)Localization_APvDZ.language].Split('\n');
				InputManager.Interface.successText[0].SetText(separated[0]);
				InputManager.Interface.successText[1].SetText(separated[1]);
				InputManager.Interface.successText[2].SetText(ShopDesc.list[value + 14].price);
				InputManager.Interface.successIcon[0].SetIndex(3);
				InputManager.Interface.successIcon[1].SetIndex(7);
				// Icon index is value/2*3+value%2: value 3 gives 4, and value 6 gives 9.
				InputManager.Interface.successIcon[2].SetIndex(value / 2 * 3 + value % 2);
				InputManager.Interface.successIcon[3].SetIndex(6);
				InputManager.Interface.successIcon[4].SetIndex(0);
				InputManager.Interface.successIcon[5].SetIndex(2);
			}
			InputManager.Interface.AfterUpgrade();
			InputManager.Interface.ClickSound(1);
			return true;
		}
		notEnoughtGroup = (fromShop ? 2 : 3);
		notEnoughtValue = value;
		IF_Menu.Activate(IF_MENU_ID.NOT_ENOUGHT, true);
		if (APvDZ_Platform.isShopCoins) {
			string[] arr = LocalizedTexts.values[16].values[(int)Localization_APvDZ.language].Split('\n');
			int shortfall = CONST.PRICE_SPEC[value] - Upgrade.GetCoins();
			InputManager.Interface.notEnoughBuy.action = IF_ACTION.BUY_COINS;
			for (int j = 4; j >= 0; j--) {
				if (shortfall <= CONST.PRICE_COINS[j]) {
					InputManager.Interface.notEnoughBuy.value = j;
					ShopStat.NotEnough((STAT_COIN)j);
					InputManager.Interface.notEnoughText.SetText(arr[0] + shortfall + arr[1] + "\n" + arr[2] + CONST.PRICE_COINS[j] + arr[3]);
				}
			}
		}
		InputManager.Interface.notEnoughClose.menuID = (fromShop ? IF_MENU_ID.EQUIPMENT : IF_MENU_ID.GAME);
		InputManager.Interface.notEnoughClose.value = (fromShop ? -1 : 3);
		InputManager.Interface.ChangeBack(fromShop ? false : true);
		return false;
	}

	public static void BuyCoin(int value) {
		ShopStat.TryBuy((STAT_COIN)value);
		// The recorded group is kept only while the not-enough popup is open, so the store
		// purchase ends in a retry; otherwise it is treated as a plain coin purchase.
		if (IF_Menu.activePopup == null || IF_Menu.activePopup.id != IF_MENU_ID.NOT_ENOUGHT) {
			notEnoughtGroup = 0;
		}
		// When WasUpgrade reports true, item 7 skips the store and goes straight to the success
		// path.
		if (value == 7) {
			notEnoughtGroup = 5;
			var wasUpgrade = APvDZ_Purchase.WasUpgrade();
			Debug.Log("APvDZ_Purchase.WasUpgrade() = " + wasUpgrade);
			if (wasUpgrade) {
				BuyCallback(true, value);
				return;
			}
		}
		if (value == 5 || value == 6) {
			notEnoughtGroup = 6;
		}
		IF_Menu.Activate(IF_MENU_ID.DEFERRED_VIEW, true);
		// The store reports back through BuyCallback, which may arrive after this method returns.
		APvDZ_Purchase.BuyItem((APvDZ_ITEM)value, BuyCallback);
	}

	public static void CloseNotEnough() {
		ShopStat.CloseNotEnough();
	}

	/// <summary>
	/// Maps index 0, 1 and 2 to groups 1, 2 and 0; any other index throws. It only sets the group
	/// and opens the deferred view.
	/// </summary>
	public static void RestoreUpgrade(int index) {
		notEnoughtGroup = new int[] { 1, 2, 0 }[index];
		IF_Menu.Activate(IF_MENU_ID.DEFERRED_VIEW, true);
	}

	/// <summary>
	/// Values 7 and 8–10 unlock content and return to battle or the map. Values 5 and 6 show a
	/// confirmation that returns to BUY_COUNT. Both paths return early and leave notEnoughtGroup
	/// for BuyCallback to clear. Any other value adds PRICE_COINS[value] coins.
	/// </summary>
	public static void BuyCoins(int value) {
		if (value == 7 || (value >= 8 && value <= 10)) {
			IF_Interface.menuID = IF_MENU_ID.BUY_COINS;
			IF_Menu.Activate(IF_MENU_ID.ACCEPT, true);
			InputManager.Interface.successBack.menuID = IF_MENU_ID.UNDEFINED;
			InputManager.Interface.successBack.action = (value == 7 ? IF_ACTION.BATTLE : IF_ACTION.TO_MAP);
			if (value == 7) {
				InputManager.Interface.successText[0].SetText(LocalizedTexts.values[56].values[(int)Localization_APvDZ.language]);
				InputManager.Interface.successText[1].SetText(LocalizedTexts.values[58].values[(int)Localization_APvDZ.language]);
			} else {
				InputManager.Interface.successText[0].SetText(LocalizedTexts.values[69].values[(int)Localization_APvDZ.language]);
				InputManager.Interface.successText[1].SetText(LocalizedTexts.values[70].values[(int)Localization_APvDZ.language]);
			}
			InputManager.Interface.successText[2].SetText(string.Empty);
			InputManager.Interface.successIcon[0].SetIndex(3);
			InputManager.Interface.successIcon[1].SetIndex(7);
			InputManager.Interface.successIcon[2].SetIndex(value == 7 ? 11 : 12);
			InputManager.Interface.successIcon[3].SetIndex(6);
			InputManager.Interface.successIcon[4].SetIndex(1);
			InputManager.Interface.successIcon[5].SetIndex(2);
			if (value == 7) {
				Upgrade.Unlock();
			} else {
				AllLevels.BuySecret();
			}
			return;
		}
		if (value == 5 || value == 6) {
			IF_Menu.Activate(IF_MENU_ID.ACCEPT, true);
			InputManager.Interface.successBack.menuID = IF_MENU_ID.BUY_COUNT;
			InputManager.Interface.successBack.action = IF_ACTION.UNDEFINED;
			InputManager.Interface.successText[0].SetText(LocalizedTexts.values[65].values[(int)Localization_APvDZ.language]);
			InputManager.Interface.successText[1].SetText(LocalizedTexts.values[66].values[(int)Localization_APvDZ.language]);
			InputManager.Interface.successText[2].SetText(string.Empty);
			InputManager.Interface.successIcon[0].SetIndex(3);
			InputManager.Interface.successIcon[1].SetIndex(7);
			InputManager.Interface.successIcon[2].SetIndex(9);
			InputManager.Interface.successIcon[3].SetIndex(6);
			InputManager.Interface.successIcon[4].SetIndex(1);
			InputManager.Interface.successIcon[5].SetIndex(2);
			return;
		}
		Upgrade.AddCoins(CONST.PRICE_COINS[value]);
		// Group 0 shows the coin success screen; otherwise the pending purchase is retried with
		// the new balance. Group 3 and unknown groups raise a BUY_SPEC click and go back to GAME.
		if (notEnoughtGroup == 0) {
			IF_Menu.Activate(IF_MENU_ID.ACCEPT, true);
			InputManager.Interface.successBack.menuID = IF_MENU_ID.SHOP_COINS;
			var arr = ShopDesc.list[value + 21].description[(int)Localization_APvDZ.language].Split('\n');
			InputManager.Interface.successText[0].SetText(arr[0]);
			InputManager.Interface.successText[1].SetText(arr[1]);
			InputManager.Interface.successText[2].SetText(string.Empty);
			InputManager.Interface.successIcon[0].SetIndex(3);
			InputManager.Interface.successIcon[1].SetIndex(7);
			InputManager.Interface.successIcon[2].SetIndex(10);
			InputManager.Interface.successIcon[3].SetIndex(value);
			InputManager.Interface.successIcon[4].SetIndex(1);
			InputManager.Interface.successIcon[5].SetIndex(2);
		} else if (notEnoughtGroup == 1) {
			BuyPlant(notEnoughtValue);
		} else if (notEnoughtGroup == 2) {
			BuySpec(notEnoughtValue, true);
		} else if (notEnoughtGroup == 4) {
			BuySuper(notEnoughtValue);
		} else {
			if (IF_Interface.Click != null) {
				IF_Interface.Click(IF_ACTION.BUY_SPEC, notEnoughtValue);
			}
			IF_Menu.Activate(IF_MENU_ID.GAME);
		}
		notEnoughtGroup = 0;
		InputManager.Interface.ChangeBack(false);
	}

	/// <summary>
	/// Reads a flag stored in PlayerPrefs that is set only by SetAnyPurchase, which BuyCallback
	/// calls after each successful store purchase.
	/// </summary>
	public static bool IsAnyPurchase() {
		return PlayerPrefs.GetInt("any_purchase", 0) == 1;
	}
	public static void SetAnyPurchase() {
		PlayerPrefs.SetInt("any_purchase", 1);
	}

	/// <summary>
	/// On success, this method sets both PlayerPrefs flags and continues in BuyCoins. On failure,
	/// it opens CANCEL_PURCHASE and chooses failBack from the group. Group 5 goes to TOTAL with
	/// NEXT_LEVEL while UPGRADE is the active menu, otherwise to BUY_COINS. Group 7 returns as a
	/// popup, and group 3 or unknown groups go to GAME with GO_TO_EQUIP. The group is cleared
	/// either way.
	/// </summary>
	public static void BuyCallback(bool success, int value) {
		ShopStat.BuyResult(success);
		if (success) {
			PlayerPrefs.SetInt("apvdz_was_cheat", 1);
			ShopLogic.SetAnyPurchase();
			BuyCoins(value);
		} else {
			IF_Menu.Activate(IF_MENU_ID.CANCEL_PURCHASE, true);
			InputManager.Interface.failTexts[0].SetText(InputManager.Interface.failTexts[0].text);
			InputManager.Interface.failTexts[1].SetText(InputManager.Interface.failTexts[1].text);
			InputManager.Interface.failBack.popup = false;
			if (notEnoughtGroup == 0) {
				InputManager.Interface.failBack.menuID = IF_MENU_ID.SHOP_COINS;
				InputManager.Interface.failBack.action = IF_ACTION.UNDEFINED;
			} else if (notEnoughtGroup == 1 || notEnoughtGroup == 4) {
				InputManager.Interface.failBack.menuID = IF_MENU_ID.SHOP;
				InputManager.Interface.failBack.action = IF_ACTION.UNDEFINED;
			} else if (notEnoughtGroup == 2) {
				InputManager.Interface.failBack.menuID = IF_MENU_ID.EQUIPMENT;
				InputManager.Interface.failBack.action = IF_ACTION.UNDEFINED;
			} else if (notEnoughtGroup == 5) {
				if (IF_Menu.active.id != IF_MENU_ID.UPGRADE) {
					InputManager.Interface.failBack.menuID = IF_MENU_ID.BUY_COINS;
					InputManager.Interface.failBack.action = IF_ACTION.UNDEFINED;
				} else {
					InputManager.Interface.failBack.menuID = IF_MENU_ID.TOTAL;
					InputManager.Interface.failBack.action = IF_ACTION.NEXT_LEVEL;
					InputManager.Interface.failBack.value = 1;
				}
			} else if (notEnoughtGroup == 6) {
				InputManager.Interface.failBack.menuID = IF_MENU_ID.BUY_COUNT;
				InputManager.Interface.failBack.action = IF_ACTION.UNDEFINED;
			} else if (notEnoughtGroup == 7) {
				InputManager.Interface.failBack.menuID = IF_MENU_ID.UPGRADE_LOG;
				InputManager.Interface.failBack.action = IF_ACTION.UNDEFINED;
				InputManager.Interface.failBack.popup = true;
			} else {
				InputManager.Interface.failBack.menuID = IF_MENU_ID.GAME;
				InputManager.Interface.failBack.action = IF_ACTION.GO_TO_EQUIP;
				InputManager.Interface.failBack.value = 1;
			}
		}
		notEnoughtGroup = 0;
	}
}

/*
 * Drives the menu through scripted clicks and taps, or calls ShopLogic directly, to check store
 * purchases, the not-enough-coins offer, the full-game button, rewarded video and the events each
 * path sends. GoogleIAB.SetPaying and Own decide whether a store purchase succeeds or is already
 * owned. The result arrives frames after the click, so tests step frames before reading the popup.
 * Checks cover the ACCEPT or CANCEL_PURCHASE popup, the back target held in UI.successBack or
 * UI.failBack, coins, ShopLogic.notEnoughtGroup, and the event lists of FlurryBinding and
 * Analytics, which must agree.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Store purchases (billing stand-in), the video for 300 coins and the shop statistics.
public class PurchaseFlowTests : MenuTest
{
	static bool StoreCalled()
	{
		// The store counts as asked only if the log holds a GoogleIAB purchaseProduct line; owned
		// items and link purchases leave none.
		return EngineHost.log.Any(line => line.StartsWith("GoogleIAB: purchaseProduct"));
	}

	static void Events(params string[] names)
	{
		// Both lists must hold exactly these names in this order, so every event is expected in
		// both.
		Assert.Equal(names, FlurryBinding.events);
		Assert.Equal(names, Analytics.events);
	}

	[Fact]
	public void UnpaidCoinPackEndsInCancelPurchase()
	{
		Start();
		Run("click CLAIM_MONEY 1");
		// DEFERRED_VIEW shows while the store answers. Three frames later the unpaid result
		// replaces it with CANCEL_PURCHASE, whose back target is SHOP_COINS.
		Assert.Equal(IF_MENU_ID.DEFERRED_VIEW, Popup);
		Frames(3);
		Assert.Equal(IF_MENU_ID.CANCEL_PURCHASE, Popup);
		Assert.Equal(IF_MENU_ID.SHOP_COINS, UI.failBack.menuID);
		Assert.Equal(0, Upgrade.GetCoins());
		Events("Fail_Buy_POUCH_from_Shop");
		// After a finished purchase, good or failed, ShopStat.start is back to UNDEFINED.
		Assert.Equal(STAT_START.UNDEFINED, ShopStat.start);
	}

	[Fact]
	public void PaidCoinPackAddsItsCoins()
	{
		Start();
		GoogleIAB.SetPaying(true);
		Run("click CLAIM_MONEY 1", "frames 3");
		// Pack 1 adds 2200 coins. ACCEPT shows the first line of ShopDesc row 22 and icon index 1,
		// and sets apvdz_was_cheat to 1.
		Assert.Equal(2200, Upgrade.GetCoins());
		Assert.Equal(IF_MENU_ID.ACCEPT, Popup);
		Assert.Equal(IF_MENU_ID.SHOP_COINS, UI.successBack.menuID);
		Assert.Equal(Desc(22, 0), Text("success_text_0"));
		Assert.Equal(1, Index("success_icon_3"));
		Assert.Equal(1, PlayerPrefs.GetInt("apvdz_was_cheat", 0));
		Events("Buy_POUCH_from_Shop");
		Assert.Equal(STAT_START.UNDEFINED, ShopStat.start);
	}

	// Where CANCEL_PURCHASE's button leads, by the purchase that was pending.
	[Theory]
	[InlineData(0, false, IF_MENU_ID.SHOP_COINS, IF_ACTION.UNDEFINED, false)]
	[InlineData(1, false, IF_MENU_ID.SHOP, IF_ACTION.UNDEFINED, false)]
	[InlineData(4, false, IF_MENU_ID.SHOP, IF_ACTION.UNDEFINED, false)]
	[InlineData(2, false, IF_MENU_ID.EQUIPMENT, IF_ACTION.UNDEFINED, false)]
	[InlineData(5, false, IF_MENU_ID.BUY_COINS, IF_ACTION.UNDEFINED, false)]
	[InlineData(5, true, IF_MENU_ID.TOTAL, IF_ACTION.NEXT_LEVEL, false)]
	[InlineData(6, false, IF_MENU_ID.BUY_COUNT, IF_ACTION.UNDEFINED, false)]
	[InlineData(7, false, IF_MENU_ID.UPGRADE_LOG, IF_ACTION.UNDEFINED, true)]
	[InlineData(3, false, IF_MENU_ID.GAME, IF_ACTION.GO_TO_EQUIP, false)]
	public void FailedPurchaseReturnsByThePendingGroup(int group, bool fromUpgrade, IF_MENU_ID menu, IF_ACTION action, bool popup)
	{
		// Groups 0 to 7 map to back targets: 0 gives SHOP_COINS; 1 and 4 give SHOP; 2 gives
		// EQUIPMENT; 5 gives BUY_COINS, or TOTAL with NEXT_LEVEL when UPGRADE is open; 6 gives
		// BUY_COUNT; 7 gives UPGRADE_LOG as a popup; 3 gives GAME with GO_TO_EQUIP.
		Start();
		if (fromUpgrade) {
			IF_Menu.Activate(IF_MENU_ID.UPGRADE);
		}
		// The popup flag starts as the opposite of the expected value, so the check proves
		// BuyCallback wrote it.
		UI.failBack.popup = !popup;
		ShopLogic.notEnoughtGroup = group;
		ShopLogic.BuyCallback(false, -1);
		Assert.Equal(IF_MENU_ID.CANCEL_PURCHASE, Popup);
		Assert.Equal(menu, UI.failBack.menuID);
		Assert.Equal(action, UI.failBack.action);
		Assert.Equal(popup, UI.failBack.popup);
		if (action != IF_ACTION.UNDEFINED) {
			// A back target with an action carries value 1.
			Assert.Equal(1, UI.failBack.value);
		}
		// A failed callback clears the pending group to 0.
		Assert.Equal(0, ShopLogic.notEnoughtGroup);
	}

	// A paid pack from the not-enough offer resumes the plant, spec or super purchase.
	[Theory]
	[InlineData("BUY_ITEM_PLANT 0", 700, 0)]
	[InlineData("BUY_ITEM_SPEC 6", 700, 20)]
	[InlineData("BUY_ITEM_SUPER 1", 2000, 27)]
	public void PaidPackResumesThePendingPurchase(string click, int coinsLeft, int row)
	{
		Start();
		GoogleIAB.SetPaying(true);
		// The item click opens the offer and the tap buys a pack. Once paid, the pending item is
		// bought from the new coins, leaving 700 or 2000, and ACCEPT shows that item's ShopDesc
		// price.
		Run("click " + click, "tap not_enough_buy", "frames 3");
		Assert.Equal(coinsLeft, Upgrade.GetCoins());
		Assert.Equal(IF_MENU_ID.ACCEPT, Popup);
		Assert.Equal(ShopDesc.list[row].price, Text("success_text_2"));
		Assert.Equal(0, ShopLogic.notEnoughtGroup);
	}

	[Fact]
	public void PackBoughtOutsideTheOfferForgetsTheOldPendingPurchase()
	{
		Start();
		GoogleIAB.SetPaying(true);
		// A pending group set by hand is dropped when pack 0 is bought from the shop directly.
		// Coins become 1000 and no sunflower upgrade is bought.
		ShopLogic.notEnoughtGroup = 1;
		Run("click CLAIM_MONEY 0", "frames 3");
		Assert.Equal(1000, Upgrade.GetCoins());
		Assert.Equal(0, Upgrade.GetValue(UPGRADE_ENTITY.SUNFLOWER));
	}

	// 7 unlocks the game, 8-10 buy the secret levels, 5 and 6 only confirm.
	[Theory]
	[InlineData(7, IF_ACTION.BATTLE, 11, 56)]
	[InlineData(10, IF_ACTION.TO_MAP, 12, 69)]
	[InlineData(5, IF_ACTION.UNDEFINED, 9, 65)]
	public void PaidStoreItemsUnlockOrConfirm(int value, IF_ACTION back, int icon, int text)
	{
		Start();
		// Value 7 unlocks the game and leads to BATTLE; 10 sets apvdz_secret_bought and leads
		// TO_MAP; 5 only confirms and returns to BUY_COUNT.
		ShopLogic.BuyCallback(true, value);
		Assert.Equal(IF_MENU_ID.ACCEPT, Popup);
		Assert.Equal(back, UI.successBack.action);
		Assert.Equal(value == 5 ? IF_MENU_ID.BUY_COUNT : IF_MENU_ID.UNDEFINED, UI.successBack.menuID);
		Assert.Equal(Localized(text), Text("success_text_0"));
		// The second text is the next localized entry, or two ahead for value 7.
		Assert.Equal(Localized(text + (value == 7 ? 2 : 1)), Text("success_text_1"));
		Assert.Equal(icon, Index("success_icon_2"));
		Assert.Equal(value == 7, Upgrade.WasUnlocked());
		Assert.Equal(value == 10 ? 1 : 0, PlayerPrefs.GetInt("apvdz_secret_bought", 0));
		Assert.Equal(0, Upgrade.GetCoins());
	}

	[Fact]
	public void OwnedUpgradeIsGrantedWithoutAStoreCall()
	{
		// Owning the unlock before Start makes the click grant it at once, with ACCEPT and no
		// purchase request.
		GoogleIAB.Own(APvDZ_Platform.prefix + ".unlock");
		Start();
		Run("click CLAIM_MONEY 7");
		Assert.True(Upgrade.WasUnlocked());
		Assert.Equal(IF_MENU_ID.ACCEPT, Popup);
		Assert.False(StoreCalled());
	}

	// 0 and 10 buy the full game (the link, or the store's unlock item); others restore: 1 -> group 1.
	[Theory]
	[InlineData(0, "", "Full_Game_Lite_Version", 5)]
	[InlineData(10, "http://buy.example", "Buy_Game_Lite_Version", 4)]
	[InlineData(1, "", null, 1)]
	public void FullGameButtonBuysOrRestores(int value, string link, string name, int group)
	{
		// The link is written by reflection before Start. Value 0 with no link asks the store
		// (group 5). Value 10 with a link opens it and leaves group 4 and no popup. Value 1
		// restores, setting group 1 with no event.
		Platform("_buyLink", link);
		Start();
		ShopLogic.notEnoughtGroup = 4;
		Run("click BUY_UPGRADE_FULL_GAME " + value);
		Events(name == null ? new string[0] : new[] { name });
		Assert.Equal(group, ShopLogic.notEnoughtGroup);
		Assert.Equal(group == 5, StoreCalled());
		Assert.Equal(link == "" ? new string[0] : new[] { link }, EngineHost.openedUrls);
		Assert.Equal(link == "" ? IF_MENU_ID.DEFERRED_VIEW : IF_MENU_ID.NONE, Popup);
	}

	[Fact]
	public void VideoWithoutAnAdGivesNothing()
	{
		Start();
		Run("click AD_VIDEO_300_MONEY 0");
		Assert.Equal(0, Upgrade.GetCoins());
		// With no ad available, the click adds nothing and logs "Nothisng to show!".
		Assert.Contains("Nothisng to show!", EngineHost.log);
	}

	[Fact]
	public void FinishedVideoGives300Coins()
	{
		Start();
		// The zone must report an ad available before the click; only then does a finished video
		// add 300 coins and show "300".
		AdColony.OnAdAvailabilityChange(true, "zone");
		Run("click AD_VIDEO_300_MONEY 0");
		AdColony.OnVideoFinished(true);
		Assert.Equal(300, Upgrade.GetCoins());
		Assert.Equal("300", Text("extra_coins"));
	}

	[Fact]
	public void CloseVideoRunsThePendingActionOnce()
	{
		Start();
		int runs = 0;
		InterfaceLogicMainMenu.doAfterVideo = () => runs++;
		// Two CLOSE_VIDEO clicks run the pending action once and load 01_menu once.
		Run("click CLOSE_VIDEO 0", "click CLOSE_VIDEO 0");
		Assert.Equal(1, runs);
		Assert.Equal(new[] { "01_menu" }, EngineHost.loadedLevels);
	}

	[Theory]
	[InlineData(false, "Fail_Buy_HANDFUL_from_Shop_Not_enought")]
	[InlineData(true, "Buy_HANDFUL_from_Shop_Not_enought", "Buy_Coins_Buy_SUNFLOWER_1_from_Shop")]
	public void NotEnoughOfferSendsTheClickThenTheResult(bool paid, params string[] result)
	{
		Start();
		GoogleIAB.SetPaying(paid);
		Run("click BUY_ITEM_PLANT 0", "tap not_enough_buy", "frames 3");
		// Only the first events: the resumed purchase's own report is left to the report on ShopStat.
		string[] expected = new[] { "Click_Buy_Coins_Buy_SUNFLOWER_1_from_Shop" }.Concat(result).ToArray();
		// Only the first events are compared. The click event comes first, then the pack result,
		// and on success the resumed plant purchase's event.
		Assert.Equal(expected, FlurryBinding.events.Take(expected.Length));
		Assert.Equal(expected, Analytics.events.Take(expected.Length));
	}

	// The item's own event goes only with a purchase that offered no pack.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void BuyOkReportsOnlyWhenNoPackWasOffered(bool offered)
	{
		Start();
		if (offered) {
			// Buying with no coins opens the pack offer. After 300 coins are added the buy
			// succeeds, but its own event is sent only if no offer was made before.
			ShopLogic.BuyPlant(0);
		}
		Upgrade.AddCoins(300);
		Assert.True(ShopLogic.BuyPlant(0));
		Events(offered ? new string[0] : new[] { "Buy_SUNFLOWER_1_from_Shop" });
	}
}

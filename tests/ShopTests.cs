/*
 * Each test seeds coins or upgrade levels through Upgrade, calls Start, then acts through Run
 * commands or direct ShopLogic and UI calls, and checks coins, levels, popups, label texts and
 * sprite indices. A successful purchase opens the ACCEPT popup with texts from a ShopDesc row. A
 * short one opens NOT_ENOUGHT with an Offer text and leaves the purchase undone. The scrolling
 * tests trace the list offset, entry positions and scroll handle frame by frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Shop: plants, specs, supers, the shop list, shop entries, the badge, coin labels and ShowNeedSpec.
public class ShopTests : MenuTest
{
	static IF_ContainerShop List { get { return UI.shopContainer; } }

	/// <summary>
	/// These tests read isSmall as 1 for an expanded entry and 0 for a collapsed one.
	/// </summary>
	static float Small(int index)
	{
		return Get<IF_ButtonShop>("shop_entry_" + index).isSmall;
	}

	/// <summary>
	/// Builds the expected text from the missing coins and the pack's price in CONST.PRICE_COINS;
	/// Offer(1001, 1) names 1001 coins and the price at index 1.
	/// </summary>
	static string Offer(int shortfall, int pack)
	{
		return "You need " + shortfall + " more Coins to complete your purchase\nBuy " + CONST.PRICE_COINS[pack] + " coins?";
	}

	[Fact]
	public void BuyPlantSpendsCoinsAndShowsItsTexts()
	{
		Upgrade.AddCoins(1000);
		Start();
		// Plant 2 is CORN: its first level costs 600, taking 1000 coins to 400 and the level from
		// 0 to 1.
		Run("click BUY_ITEM_PLANT 2");
		Assert.Equal(400, Upgrade.GetCoins());
		Assert.Equal(1, Upgrade.GetValue(UPGRADE_ENTITY.CORN));
		Assert.Equal(IF_MENU_ID.ACCEPT, Popup);
		Assert.Equal(IF_MENU_ID.SHOP, UI.successBack.menuID);
		// Texts come from row 10 at level 0 and row 11 at level 1 (next test), so the row follows
		// the level bought; success_icon_0 shows the new level.
		Assert.Equal(Desc(10, 0), Text("success_text_0"));
		Assert.Equal(Desc(10, 1), Text("success_text_1"));
		Assert.Equal(ShopDesc.list[10].price, Text("success_text_2"));
		Assert.Equal(1, Index("success_icon_0"));
		Assert.Equal(5, Index("success_icon_1"));
	}

	[Fact]
	public void SecondPlantUpgradeTakesTheSecondRowPriceAndText()
	{
		Upgrade.SetValue(UPGRADE_ENTITY.CORN, 1);
		Upgrade.AddCoins(1800);
		Start();
		Run("click BUY_ITEM_PLANT 2");
		Assert.Equal(0, Upgrade.GetCoins());
		Assert.Equal(2, Upgrade.GetValue(UPGRADE_ENTITY.CORN));
		Assert.Equal(ShopDesc.list[11].price, Text("success_text_2"));
		Assert.Equal(2, Index("success_icon_0"));
	}

	// The smallest pack that covers the shortfall: 1000, 2200, 6000, 13000, 30000.
	[Theory]
	[InlineData(UPGRADE_ENTITY.PEPPER, 0, 0, 1000, 0)]
	[InlineData(UPGRADE_ENTITY.PEPPER, 1, 1999, 1001, 1)]
	public void NotEnoughCoinsOffersTheSmallestCoveringPack(UPGRADE_ENTITY plant, int level, int coins, int shortfall, int pack)
	{
		// Second row traced: pepper from level 1 to 2 costs 3000, 1999 coins leave 1001 missing,
		// more than pack 0's 1000, so pack 1 is offered.
		Upgrade.SetValue(plant, level);
		Upgrade.AddCoins(coins);
		Start();
		Run("click BUY_ITEM_PLANT " + (int)plant);
		Assert.Equal(IF_MENU_ID.NOT_ENOUGHT, Popup);
		// Nothing is spent or raised; group 1 with the plant index records what was being bought.
		Assert.Equal(coins, Upgrade.GetCoins());
		Assert.Equal(level, Upgrade.GetValue(plant));
		Assert.Equal(IF_ACTION.BUY_COINS, UI.notEnoughBuy.action);
		Assert.Equal(pack, UI.notEnoughBuy.value);
		Assert.Equal(Offer(shortfall, pack), Text("not_enough_text"));
		Assert.Equal(IF_MENU_ID.SHOP, UI.notEnoughClose.menuID);
		Assert.Equal(-1, UI.notEnoughClose.value);
		Assert.Equal(1, ShopLogic.notEnoughtGroup);
		Assert.Equal((int)plant, ShopLogic.notEnoughtValue);
	}

	[Fact]
	public void ShortfallAboveEveryPackKeepsTheEarlierOffer()
	{
		Upgrade.SetValue(UPGRADE_ENTITY.PEPPER, 1);
		Start();
		Run("click BUY_ITEM_PLANT 6");
		// Pepper at level 1 with no coins first offered pack 2 for 3000 missing; the balance then
		// drops to -30000, so plant 0 is short by more than any pack covers.
		Upgrade.AddCoins(-30000);
		ShopLogic.BuyPlant(0);
		// With no covering pack the button and text keep the pack-2 offer, yet notEnoughtValue
		// moves to plant 0.
		Assert.Equal(2, UI.notEnoughBuy.value);
		Assert.Equal(Offer(3000, 2), Text("not_enough_text"));
		Assert.Equal(0, ShopLogic.notEnoughtValue);
	}

	[Fact]
	public void ForwardClosesTheOfferToTheShop()
	{
		Start();
		// Closing the offer returns to the active shop menu and logs one cancel event in each
		// event log.
		Run("click BUY_ITEM_PLANT 0", "tap not_enough_close");
		Assert.Equal(IF_MENU_ID.NONE, Popup);
		Assert.Equal(IF_MENU_ID.SHOP, IF_Menu.active.id);
		Assert.Equal(new[] { "Cancel_Buy_Coins_Buy_SUNFLOWER_1_from_Shop" }, FlurryBinding.events);
		Assert.Equal(new[] { "Cancel_Buy_Coins_Buy_SUNFLOWER_1_from_Shop" }, Analytics.events);
	}

	[Fact]
	public void BuySpecAddsChargesToEverySlot()
	{
		Upgrade.AddCoins(2000);
		Start();
		Run("click BUY_ITEM_SPEC 6");
		// Spec 6 costs 1500 and puts 5 charges in each of the three slots; success leads back to
		// the equipment screen.
		Assert.Equal(500, Upgrade.GetCoins());
		Assert.Equal(new[] { 5, 5, 5 }, new[] { Upgrade.GetSpec(0), Upgrade.GetSpec(1), Upgrade.GetSpec(2) });
		Assert.Equal(IF_MENU_ID.ACCEPT, Popup);
		Assert.Equal(IF_MENU_ID.EQUIPMENT, UI.successBack.menuID);
		Assert.Equal(ShopDesc.list[20].price, Text("success_text_2"));
		Assert.Equal(9, Index("success_icon_2"));
	}

	// From the equipment screen: the charges, no success popup.
	[Theory]
	[InlineData(0, 2, 1)]
	[InlineData(1, 2, 3)]
	[InlineData(2, 1, 1)]
	[InlineData(3, 1, 3)]
	[InlineData(4, 0, 1)]
	[InlineData(5, 0, 3)]
	public void SpecValueFillsItsSlot(int value, int slot, int charges)
	{
		// Value v fills slot 2 - v / 2 with 1 charge when even and 3 when odd; v = 3 gives slot 1
		// with 3 charges and spends CONST.PRICE_SPEC[3].
		Upgrade.AddCoins(1000);
		Start();
		Assert.True(ShopLogic.BuySpec(value, false));
		for (int i = 0; i < 3; i++) {
			Assert.Equal(i == slot ? charges : 0, Upgrade.GetSpec(i));
		}
		Assert.Equal(1000 - CONST.PRICE_SPEC[value], Upgrade.GetCoins());
		Assert.Equal(IF_MENU_ID.NONE, Popup);
	}

	[Theory]
	[InlineData(true, 2, IF_MENU_ID.EQUIPMENT, -1)]
	[InlineData(false, 3, IF_MENU_ID.GAME, 3)]
	public void SpecWithoutCoinsOffersAPackAndReturnsBySource(bool fromShop, int group, IF_MENU_ID back, int replay)
	{
		Start();
		// 1500 missing is over pack 0's 1000, so pack 1 is offered; fromShop picks the group, the
		// close target with its value and the stat start.
		Assert.False(ShopLogic.BuySpec(6, fromShop));
		Assert.Equal(IF_MENU_ID.NOT_ENOUGHT, Popup);
		Assert.Equal(Offer(1500, 1), Text("not_enough_text"));
		Assert.Equal(1, UI.notEnoughBuy.value);
		Assert.Equal(group, ShopLogic.notEnoughtGroup);
		Assert.Equal(back, UI.notEnoughClose.menuID);
		Assert.Equal(replay, UI.notEnoughClose.value);
		Assert.Equal(fromShop ? STAT_START.SHOP_1_2 : STAT_START.EQUIPMENT_1_2, ShopStat.start);
	}

	[Fact]
	public void SuperZeroSetsEveryPlantToTwo()
	{
		Upgrade.AddCoins(8000);
		Start();
		Run("click BUY_ITEM_SUPER 0");
		// Super 0 costs 7500 and sets all seven plants to 2 without the damage; success_icon_5
		// shows the super number.
		Assert.Equal(500, Upgrade.GetCoins());
		for (int i = 0; i < 7; i++) {
			Assert.Equal(2, Upgrade.GetValue((UPGRADE_ENTITY)i));
		}
		Assert.False(Upgrade.IsAddDamage());
		Assert.Equal(IF_MENU_ID.ACCEPT, Popup);
		Assert.Equal(IF_MENU_ID.SHOP, UI.successBack.menuID);
		Assert.Equal(ShopDesc.list[26].price, Text("success_text_2"));
		Assert.Equal(0, Index("success_icon_5"));
	}

	[Fact]
	public void SuperOneAddsDamageOnly()
	{
		Upgrade.AddCoins(4000);
		Start();
		Run("click BUY_ITEM_SUPER 1");
		Assert.Equal(0, Upgrade.GetCoins());
		Assert.True(Upgrade.IsAddDamage());
		Assert.Equal(0, Upgrade.GetValue(UPGRADE_ENTITY.SUNFLOWER));
		Assert.Equal(Desc(27, 0), Text("success_text_0"));
		Assert.Equal(1, Index("success_icon_5"));
	}

	[Fact]
	public void SuperWithoutCoinsOffersAPack()
	{
		Start();
		Run("click BUY_ITEM_SUPER 1");
		Assert.False(Upgrade.IsAddDamage());
		Assert.Equal(IF_MENU_ID.NOT_ENOUGHT, Popup);
		// 4000 missing is over pack 1's 2200, so pack 2 is offered; group 4 with value 1 records
		// super 1.
		Assert.Equal(Offer(4000, 2), Text("not_enough_text"));
		Assert.Equal(4, ShopLogic.notEnoughtGroup);
		Assert.Equal(1, ShopLogic.notEnoughtValue);
		Assert.Equal(IF_MENU_ID.SHOP, UI.notEnoughClose.menuID);
	}

	[Fact]
	public void DragScrollsTheListAndTheReleaseKeepsInertia()
	{
		Start();
		Run("tap shop", "drag shop_list 0 0.3");
		// 0.3 moved, then the flick of 18 units a second decays by 0.95 a frame: 18 * 19 / 60 more in all.
		Assert.Equal(-0.3f - 0.285f, List.offsetList, 3);
		Frames(300);
		Assert.Equal(-6f, List.offsetList, 1);
		// Entry 0 sits at minus the offset and each later entry 0.98 lower.
		Assert.Equal(-List.offsetList, Get<Transform>("shop_entry_0").localPosition.y, 3);
		Assert.Equal(-List.offsetList - 0.98f, Get<Transform>("shop_entry_1").localPosition.y, 3);
	}

	[Fact]
	public void ScrollStopsAtTheLimitsAndMovesTheBar()
	{
		// 0.98 * 20 + 0.94 - 3.34 = 17.2, so -17.2 is the lowest offset.
		float limit = -(0.98f * 20 + 0.94f - 3.34f);
		Start();
		Run("tap shop", "drag shop_list 0 30", "frames 60");
		Assert.Equal(limit, List.offsetList, 3);
		// At the limit the handle sits at -2.22, its far end; dragging back past zero clamps both
		// at 0.
		Assert.Equal(-2.22f, Get<Transform>("shop_scroll").localPosition.y, 3);
		Run("drag shop_list 0 -40", "frames 60");
		Assert.Equal(0f, List.offsetList);
		Assert.Equal(0f, Get<Transform>("shop_scroll").localPosition.y, 3);
	}

	// The bar maps the touch below the handle's centre onto the offset; its release has no inertia.
	[Fact]
	public void ScrollBarSetsTheOffset()
	{
		float limit = -(0.98f * 20 + 0.94f - 3.34f);
		Start();
		Run("tap shop");
		Transform handle = Get<Transform>("shop_scroll");
		Vector2 finger = new Vector2(handle.position.x, handle.position.y - Get<IF_Image1x1>("shop_scroll").size.y * 0.5f);
		foreach (float down in new[] { 0f, 0.1f, 0.2f }) {
			TouchAt(finger - new Vector2(0, down), down == 0 ? TouchPhase.Began : TouchPhase.Moved);
			// Each 0.1 down moves the offset by -17.2 / 2.22 * 0.1, about -0.775, while the handle
			// follows the finger.
			Assert.Equal(limit / 2.22f * down, List.offsetList, 3);
			Assert.Equal(-down, handle.localPosition.y, 3);
		}
	}

	[Fact]
	public void WheelAddsSpeed()
	{
		Start();
		Run("tap shop", "wheel shop_list -1");
		Frames(300);
		// Speed 5 per wheel unit, decaying by 0.95 a frame: 5 * sum(0.95^k, k >= 1) / 60.
		Assert.Equal(-5f * 19f / 60f, List.offsetList, 2);
	}

	[Fact]
	public void TapExpandsAnEntryAndCollapsesTheOneOpenBefore()
	{
		Start();
		// A tap expands the entry, shows its full description and sets its arrow to 1; opening
		// another collapses it.
		Run("tap shop", "tap shop_entry_0");
		Assert.Equal(1f, Small(0));
		Assert.True(Get<Renderer>("shop_description_full_0").enabled);
		Assert.Equal(1, Index("shop_arrow_0"));
		Run("tap shop_entry_1");
		Assert.Equal(0f, Small(0));
		Assert.Equal(1f, Small(1));
		Assert.False(Get<Renderer>("shop_description_full_0").enabled);
		Run("tap shop_entry_1");
		Assert.Equal(0f, Small(1));
	}

	[Fact]
	public void ExpandedEntrysBuyButtonBuys()
	{
		Upgrade.AddCoins(300);
		Start();
		// A collapsed entry's buy button is ignored; opened, entry 0 (SWORD) sells its first level
		// for 300.
		Run("tap shop", "tap shop_buy_0");
		Assert.Equal(300, Upgrade.GetCoins());
		Run("tap shop_entry_0", "tap shop_buy_0");
		Assert.Equal(0, Upgrade.GetCoins());
		Assert.Equal(1, Upgrade.GetValue(UPGRADE_ENTITY.SWORD));
	}

	[Fact]
	public void ClckReopensItsEntryOnEnableOnly()
	{
		Start();
		// clck expands its entry when the list is enabled; closing resets it to -1, so entry 2
		// stays collapsed next time.
		List.clck = 2;
		Run("tap shop");
		Assert.Equal(1f, Small(2));
		Run("tap close_shop");
		Assert.Equal(-1, List.clck);
		Run("tap shop");
		Assert.Equal(0f, Small(2));
	}

	[Fact]
	public void EntryShowsTheTextsOfItsUpgradeState()
	{
		Upgrade.SetValue(UPGRADE_ENTITY.SWORD, 1);
		Start();
		Run("tap shop");
		// At sword level 1 entry 0 uses row 1, its full description joining texts 2 and 3 with a
		// newline.
		Assert.Equal(ShopDesc.list[1].price, Text("shop_price_0"));
		Assert.Equal(Desc(1, 0), Text("shop_caption_0"));
		Assert.Equal(Desc(1, 1), Text("shop_description_0"));
		Assert.Equal(Desc(1, 2) + "\n" + Desc(1, 3), Text("shop_description_full_0"));
		Assert.Equal(1, Index("shop_icon_0"));
		Assert.Equal(ShopDesc.list[2].price, Text("shop_price_1"));
	}

	[Theory]
	[InlineData(-1, 0, 0)]
	[InlineData(2, 1, 1)]
	public void LockedAndSoldOutEntriesRefusePresses(int level, int locked, int soldOut)
	{
		Upgrade.SetValue(UPGRADE_ENTITY.SWORD, level);
		Start();
		// In both states a tap leaves the entry collapsed with arrow index 2.
		Run("tap shop", "tap shop_entry_0");
		Assert.Equal(0f, Small(0));
		Assert.Equal(locked, Index("shop_locked_0"));
		Assert.Equal(soldOut, Index("shop_sold_out_0"));
		Assert.Equal(2, Index("shop_arrow_0"));
	}

	[Fact]
	public void HintFourHoldsEntryZeroOpenAndRefusesPresses()
	{
		Start();
		// With hint 4 shown, entry 0 opens with the shop and other taps and drags are ignored.
		UI.specHint[4].renderer.enabled = true;
		Run("tap shop");
		Assert.Equal(1f, Small(0));
		Run("tap shop_entry_1", "drag shop_list 0 1");
		Assert.Equal(0f, Small(1));
		Assert.Equal(0f, List.offsetList);
	}

	// Entry 26 (all plants to 2) opens once level 3 is won and sells out with every plant at 2; 27 sells out with the damage.
	[Theory]
	[InlineData(26, false, 0, 0)]
	[InlineData(26, true, 1, 0)]
	[InlineData(26, true, 1, 1)]
	[InlineData(27, false, 1, 1)]
	public void SuperEntriesLockAndSellOut(int entry, bool won, int locked, int soldOut)
	{
		if (won) {
			Points(0, 2);
		}
		if (soldOut == 1) {
			for (int i = 0; i < 7; i++) {
				Upgrade.SetValue((UPGRADE_ENTITY)i, 2);
			}
			Upgrade.AddDamage();
		}
		Start();
		Run("tap shop");
		Assert.Equal(locked, Index("shop_locked_" + entry));
		Assert.Equal(soldOut, Index("shop_sold_out_" + entry));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void VideoEntryShowsOnlyWithAVideo(bool available)
	{
		Start();
		AdColony.OnAdAvailabilityChange(available, "zone");
		Run("tap shop");
		Assert.Equal(available, Get<Renderer>("video").enabled);
		Assert.Equal(available, Get<Renderer>("video_text").enabled);
	}

	[Fact]
	public void ShowNeedSpecOffersBothSizes()
	{
		Upgrade.AddCoins(500);
		Start();
		// Button 1 buys the row-17 spec: 3 charges in slot 1 for 350 coins.
		UI.ShowNeedSpec(1);
		Assert.Equal(GAME_PHASE.PAUSE, GameLogic.phase);
		Assert.Equal(IF_MENU_ID.not_enough_spec, Popup);
		Assert.Equal(new[] { 3, 4 }, new[] { Index("need_icon_0"), Index("need_icon_1") });
		Assert.Equal(new[] { Desc(16, 0), Desc(16, 1), ShopDesc.list[16].price, Desc(17, 0), Desc(17, 1), ShopDesc.list[17].price },
			Enumerable.Range(0, 6).Select(i => Text("need_text_" + i)));
		Run("tap need_button_1");
		Assert.Equal(3, Upgrade.GetSpec(1));
		Assert.Equal(150, Upgrade.GetCoins());
	}

	[Fact]
	public void BadgeCountsAffordableItemsAndFollowsPurchases()
	{
		Upgrade.AddCoins(300);
		Start();
		// 300 coins afford five items; spending them all clears the count to an empty string and
		// hides the badge.
		Assert.Equal("5", Text("shop_count_0"));
		Assert.True(Get<Renderer>("shop_badge").enabled);
		Assert.Equal("300", Text("coins_0"));
		Run("click BUY_ITEM_PLANT 0");
		Assert.Equal("", Text("shop_count_0"));
		Assert.False(Get<Renderer>("shop_badge").enabled);
		Assert.Equal("0", Text("coins_0"));
		Assert.Equal("0", Text("coins_1"));
	}
}

/*
 * Tracks one shop purchase for analytics in three static fields: where it started, which item it
 * was, and which coin pack a coin purchase used. Start, TryBuy and NotEnough record state, while
 * BuyOK, CloseNotEnough and BuyResult send each event name to both FlurryBinding and Analytics and
 * then Reset. Names use the enums' ToString, so an integer cast with no named member appears as
 * its number.
 */
using UnityEngine;

public class ShopStat {

	public static STAT_START start = STAT_START.UNDEFINED;
	public static STAT_ITEM item = STAT_ITEM.UNDEFINED;
	public static STAT_COIN coin = STAT_COIN.UNDEFINED;

	static void Reset() {
		ShopStat.start = STAT_START.UNDEFINED;
		ShopStat.item = STAT_ITEM.UNDEFINED;
		ShopStat.coin = STAT_COIN.UNDEFINED;
	}

	public static void Start(STAT_START start, STAT_ITEM item) {
		ShopStat.start = start;
		ShopStat.item = item;
	}

	/// <summary>
	/// Logs only when coin is UNDEFINED, meaning NotEnough wasn't called since Start. A retry after
	/// a coin purchase still logs, because BuyResult has already reset coin.
	/// </summary>
	public static void BuyOK() {
		if (ShopStat.coin == STAT_COIN.UNDEFINED) {
			if (ShopStat.start == STAT_START.SHOP_1_2) {
				FlurryBinding.LogEvent("Buy_" + item + "_from_Shop");
				Analytics.SendEvent("Buy_" + item + "_from_Shop");
			}
			if (ShopStat.start == STAT_START.MORE_CHARGES) {
				FlurryBinding.LogEvent("Buy_" + item + "_from_More_Charges");
				Analytics.SendEvent("Buy_" + item + "_from_More_Charges");
			}
		}
		Reset();
	}

	public static void NotEnough(STAT_COIN coin) {
		ShopStat.coin = coin;
	}

	public static void CloseNotEnough() {
		if (ShopStat.start == STAT_START.SHOP_1_2) {
			FlurryBinding.LogEvent("Cancel_Buy_Coins_Buy_" + item + "_from_Shop");
			Analytics.SendEvent("Cancel_Buy_Coins_Buy_" + item + "_from_Shop");
		}
		if (ShopStat.start == STAT_START.MORE_CHARGES) {
			FlurryBinding.LogEvent("Cancel_Buy_Coins_Buy_" + item + "_from_More_Charges");
			Analytics.SendEvent("Cancel_Buy_Coins_Buy_" + item + "_from_More_Charges");
		}
		Reset();
	}

	/// <summary>
	/// With no Start recorded, this is a direct coin-shop purchase, marked SHOP_3 together with its
	/// pack. Otherwise only the click is logged, and coin keeps the value NotEnough set.
	/// </summary>
	public static void TryBuy(STAT_COIN coin) {
		if (ShopStat.start == STAT_START.UNDEFINED) {
			ShopStat.start = STAT_START.SHOP_3;
			ShopStat.coin = coin;
		} else {
			if (ShopStat.start == STAT_START.SHOP_1_2) {
				FlurryBinding.LogEvent("Click_Buy_Coins_Buy_" + item + "_from_Shop");
				Analytics.SendEvent("Click_Buy_Coins_Buy_" + item + "_from_Shop");
			}
			if (ShopStat.start == STAT_START.MORE_CHARGES) {
				FlurryBinding.LogEvent("Click_Buy_Coins_Buy_" + item + "_from_More_Charges");
				Analytics.SendEvent("Click_Buy_Coins_Buy_" + item + "_from_More_Charges");
			}
		}
	}

	/// <summary>
	/// SHOP_3 logs the pack's success or failure. Any other origin logs the Not_enought events and,
	/// on success, also logs the item by its origin.
	/// </summary>
	public static void BuyResult(bool result) {
		if (ShopStat.start == STAT_START.SHOP_3) {
			if (ShopStat.coin != STAT_COIN.UNDEFINED) {
				if (result) {
					FlurryBinding.LogEvent("Buy_" + coin + "_from_Shop");
					Analytics.SendEvent("Buy_" + coin + "_from_Shop");
				} else {
					FlurryBinding.LogEvent("Fail_Buy_" + coin + "_from_Shop");
					Analytics.SendEvent("Fail_Buy_" + coin + "_from_Shop");
				}
			}
		} else {
			if (result) {
				FlurryBinding.LogEvent("Buy_" + coin + "_from_Shop_Not_enought");
				Analytics.SendEvent("Buy_" + coin + "_from_Shop_Not_enought");
			} else {
				FlurryBinding.LogEvent("Fail_Buy_" + coin + "_from_Shop_Not_enought");
				Analytics.SendEvent("Fail_Buy_" + coin + "_from_Shop_Not_enought");
			}
			if (ShopStat.start == STAT_START.SHOP_1_2) {
				if (result) {
					FlurryBinding.LogEvent("Buy_Coins_Buy_" + item + "_from_Shop");
					Analytics.SendEvent("Buy_Coins_Buy_" + item + "_from_Shop");
				}
			}
			if (ShopStat.start == STAT_START.MORE_CHARGES) {
				if (result) {
					FlurryBinding.LogEvent("Buy_Coins_Buy_" + item + "_from_More_Charges");
					Analytics.SendEvent("Buy_Coins_Buy_" + item + "_from_More_Charges");
				}
			}
		}
		Reset();
	}
}

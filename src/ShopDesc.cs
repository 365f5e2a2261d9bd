/// <summary>
/// Shop texts: price and, per LANGUAGE, "caption\nshort text\nfull text". Rows 0-13 the plants in
/// ShopLogic._plantOrder id order (before / after the first upgrade), 14-20 the spec items, 21-25
/// the coin packs, 26-27 the super items.
/// </summary>
public class ShopDesc
{
	/// <summary>
	/// Kept as text. Coin-cost rows get the int formatted with ToString, and the coin packs get a
	/// currency string written into their row.
	/// </summary>
	public string price;
	/// <summary>
	/// Taken as is from LocalizedText(text).values, so its length and per-language order are set
	/// there.
	/// </summary>
	public string[] description;

	/// <summary>
	/// Coin costs come in here as ints and end up in the same price field as the currency strings.
	/// </summary>
	public ShopDesc(int price, string text) : this(price.ToString(), text) {
	}

	public ShopDesc(string price, string text) {
		this.price = price;
		description = new LocalizedText(text).values;
	}

	/// <summary>
	/// Positions follow the layout in the summary above, so moving or inserting a row shifts every
	/// later index. The plant rows follow the display order, not UPGRADE_ENTITY order, so each row
	/// names its price index directly as level*8 + entity id. For example, pumpkin (id 5) costs
	/// PRICE_PLANT[5] for its first upgrade and PRICE_PLANT[13] for its second, the same indices
	/// Upgrade.GetShopEnabledCount checks. Indices 7 and 15, which no plant uses, price the two
	/// super items. PRICE_SPEC[0..6] follow rows 14-20 in step. STAT_ITEM numbers rows 0-20 the
	/// same way but gives the super items 21 and 22, not 26 and 27.
	/// </summary>
	public static ShopDesc[] list = new ShopDesc[] {
		new ShopDesc(CONST.PRICE_PLANT[0], "Sunflower: Sword\nUpgrade 1 of the sunflower\nThe sunflower gets the sword:\nlevel 1 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[8], "Sunflower: Sword II\nUpgrade 2 of the sunflower\nThe sword at its best:\nlevel 2 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[1], "Tomato: Cloud\nUpgrade 1 of the tomato\nThe tomato gets the cloud:\nlevel 1 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[9], "Tomato: Cloud II\nUpgrade 2 of the tomato\nThe cloud at its best:\nlevel 2 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[5], "Pumpkin: Devil\nUpgrade 1 of the pumpkin\nThe pumpkin gets the devil:\nlevel 1 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[13], "Pumpkin: Devil II\nUpgrade 2 of the pumpkin\nThe devil at its best:\nlevel 2 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[3], "Peas: Dragon\nUpgrade 1 of the peas\nThe peas get the dragon:\nlevel 1 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[11], "Peas: Dragon II\nUpgrade 2 of the peas\nThe dragon at its best:\nlevel 2 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[4], "Cucumber: Ice tower\nUpgrade 1 of the cucumber\nThe cucumber gets the ice tower:\nlevel 1 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[12], "Cucumber: Ice tower II\nUpgrade 2 of the cucumber\nThe ice tower at its best:\nlevel 2 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[2], "Corn: Mjolnir\nUpgrade 1 of the corn\nThe corn gets the mjolnir:\nlevel 1 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[10], "Corn: Mjolnir II\nUpgrade 2 of the corn\nThe mjolnir at its best:\nlevel 2 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[6], "Pepper: Eye\nUpgrade 1 of the pepper\nThe pepper gets the eye:\nlevel 1 of 2."),
		new ShopDesc(CONST.PRICE_PLANT[14], "Pepper: Eye II\nUpgrade 2 of the pepper\nThe eye at its best:\nlevel 2 of 2."),
		new ShopDesc(CONST.PRICE_SPEC[0], "First aid x1\nOne first aid charge\nOne first aid special\nfor your battles."),
		new ShopDesc(CONST.PRICE_SPEC[1], "First aid x3\nThree first aid charges\nThree first aid specials\nfor your battles."),
		new ShopDesc(CONST.PRICE_SPEC[2], "Untouchable x1\nOne untouchable charge\nOne untouchable special\nfor your battles."),
		new ShopDesc(CONST.PRICE_SPEC[3], "Untouchable x3\nThree untouchable charges\nThree untouchable specials\nfor your battles."),
		new ShopDesc(CONST.PRICE_SPEC[4], "Annihilation x1\nOne annihilation charge\nOne annihilation special\nfor your battles."),
		new ShopDesc(CONST.PRICE_SPEC[5], "Annihilation x3\nThree annihilation charges\nThree annihilation specials\nfor your battles."),
		new ShopDesc(CONST.PRICE_SPEC[6], "Full kit\nFive charges of each special\nFirst aid, untouchable and\nannihilation: five of each."),
		new ShopDesc("$0.99", "Handful of coins\n" + CONST.PRICE_COINS[0] + " coins\nA handful of coins for the shop."),
		new ShopDesc("$1.99", "Pouch of coins\n" + CONST.PRICE_COINS[1] + " coins\nA pouch of coins for the shop."),
		new ShopDesc("$4.99", "Pot of coins\n" + CONST.PRICE_COINS[2] + " coins\nA pot of coins for the shop."),
		new ShopDesc("$9.99", "Chest of coins\n" + CONST.PRICE_COINS[3] + " coins\nA chest of coins for the shop."),
		new ShopDesc("$19.99", "Heap of coins\n" + CONST.PRICE_COINS[4] + " coins\nA heap of coins for the shop."),
		new ShopDesc(CONST.PRICE_PLANT[7], "Super upgrade\nEvery plant at its best\nAll seven plants get\ntheir top upgrade at once."),
		new ShopDesc(CONST.PRICE_PLANT[15], "Super damage\nEvery plant hits harder\nMore damage for all plants,\nfor good.")
	};
}

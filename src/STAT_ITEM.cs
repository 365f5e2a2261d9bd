public enum STAT_ITEM
{
	UNDEFINED = -1,
	// Plants in ShopLogic._plantOrder id order, upgrade to level 1 and to level 2
	SUNFLOWER_1,
	SUNFLOWER_2,
	TOMATO_1,
	TOMATO_2,
	PUMPKIN_1,
	PUMPKIN_2,
	PEAS_1,
	PEAS_2,
	CUCUMBER_1,
	CUCUMBER_2,
	CORN_1,
	CORN_2,
	PEPPER_1,
	PEPPER_2,
	// Spec items 14 + value, with the charges they bring
	FIRST_AID_1,
	FIRST_AID_3,
	UNTOUCHABLE_1,
	UNTOUCHABLE_3,
	ANNIHILATION_1,
	ANNIHILATION_3,
	ALL_SPECS_5,
	// Super items 21 + value
	ALL_PLANTS_MAX,
	MORE_DAMAGE
}

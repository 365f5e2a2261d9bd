public enum UPGRADE_ENTITY
{
	SUNFLOWER,
	TOMATO,
	CORN,
	PEAS,
	CUCUMBER,
	PUMPKIN,
	PEPPER,
	// Shop names of the same plants (IF_ButtonShop.ue_list, in ShopLogic._plantOrder id order)
	SWORD = SUNFLOWER,
	CLOUD = TOMATO,
	DEVIL = PUMPKIN,
	DRAGON = PEAS,
	ICYTOWER = CUCUMBER,
	MJOLNIR = CORN,
	EYE = PEPPER
}

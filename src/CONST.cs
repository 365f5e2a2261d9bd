using UnityEngine;

public class CONST
{
	public static readonly Vector2 CELL_SIZE = new Vector2(0.8f, 0.8f);
	public const float CELL_RADIUS = 0.4f;
	public const float CHARACTER_SIZE_MULTIPLIER = 1f;

	// Rows of 8 per level (0, then 1): SUNFLOWER, TOMATO, CORN, PEAS, CUCUMBER, PUMPKIN, PEPPER,
	// then the super item of that row (0: all plants to level 2, 1: more damage).
	public static readonly int[] PRICE_PLANT = {
		300, 400, 600, 500, 700, 800, 1000, 7500,
		900, 1200, 1800, 1500, 2100, 2400, 3000, 4000
	};

	// First aid x1, x3, untouchable x1, x3, annihilation x1, x3, all three x5
	public static readonly int[] PRICE_SPEC = { 100, 250, 150, 350, 200, 500, 1500 };

	// Coins in the packs HANDFUL, POUCH, POT, CHEST, HEAP
	public static readonly int[] PRICE_COINS = { 1000, 2200, 6000, 13000, 30000 };

	// One per ACHIEVEMENT value
	public static readonly int[] COINS_ACHIEVEMENT = {
		100, 150, 200, 250, 300, 400, 500, 600, 1000,
		50, 50, 50, 50, 50, 100, 100, 150, 100, 250, 150,
		100, 150, 100, 100, 50, 100, 50, 50, 50, 100, 50, 300
	};
}

using UnityEngine;

/// <summary>
/// Plant levels (-1 locked, 0, 1, 2 = sold out), spec charges (below 0 locked), coins, the extra
/// damage and the full-version purchase, all kept in PlayerPrefs.
/// </summary>
public class Upgrade
{
	const string KEY = "upgrade_";

	public static int GetValue(UPGRADE_ENTITY entity) {
		return PlayerPrefs.GetInt(KEY + (int)entity, 0);
	}

	public static void SetValue(UPGRADE_ENTITY entity, int value) {
		PlayerPrefs.SetInt(KEY + (int)entity, value);
	}

	public static int GetSpec(int slot) {
		return PlayerPrefs.GetInt(KEY + "spec_" + slot, 0);
	}

	/// <summary>
	/// Adding to a locked slot opens it; charges never go below zero.
	/// </summary>
	public static void AddSpec(int slot, int count) {
		PlayerPrefs.SetInt(KEY + "spec_" + slot, Mathf.Max(Mathf.Max(GetSpec(slot), 0) + count, 0));
	}

	public static int GetCoins() {
		return PlayerPrefs.GetInt(KEY + "coins", 0);
	}

	public static void AddCoins(int count) {
		PlayerPrefs.SetInt(KEY + "coins", GetCoins() + count);
	}

	public static bool SpendCoins(int count) {
		int coins = GetCoins();
		if (coins < count) {
			return false;
		}
		PlayerPrefs.SetInt(KEY + "coins", coins - count);
		return true;
	}

	/// <summary>
	/// Counts the shop items the coins can buy now, by the rules IF_ButtonShop uses to lock and
	/// sell out its entries.
	/// </summary>
	public static int GetShopEnabledCount(int coins) {
		int count = 0;
		bool allMax = true;
		for (int i = 0; i < 7; i++) {
			int level = GetValue((UPGRADE_ENTITY)i);
			if (level < 2) {
				allMax = false;
			}
			if (level >= 0 && level < 2 && CONST.PRICE_PLANT[level * 8 + i] <= coins) {
				count++;
			}
		}
		for (int i = 0; i < 7; i++) {
			// Spec items 0-5 fill slots 2, 1 and 0 in pairs; item 6 fills all three.
			bool open = i < 6 ? GetSpec(2 - i / 2) >= 0 : GetSpec(0) >= 0 && GetSpec(1) >= 0 && GetSpec(2) >= 0;
			if (open && CONST.PRICE_SPEC[i] <= coins) {
				count++;
			}
		}
		if (APvDZ_Progress.GetLevelPoints(0, 2) > 0 && !allMax && CONST.PRICE_PLANT[7] <= coins) {
			count++;
		}
		if (!IsAddDamage() && CONST.PRICE_PLANT[15] <= coins) {
			count++;
		}
		return count;
	}

	public static bool WasUnlocked() {
		return PlayerPrefs.GetInt(KEY + "unlock", 0) == 1;
	}

	public static void Unlock() {
		PlayerPrefs.SetInt(KEY + "unlock", 1);
	}

	public static bool IsAddDamage() {
		return PlayerPrefs.GetInt(KEY + "damage", 0) == 1;
	}

	public static void AddDamage() {
		PlayerPrefs.SetInt(KEY + "damage", 1);
	}

	/// <summary>
	/// Back to the start: every plant at 0, empty spec slots, no extra damage, no coins. The
	/// full-version purchase stays.
	/// </summary>
	public static void Reset() {
		for (int i = 0; i < 7; i++) {
			PlayerPrefs.DeleteKey(KEY + i);
		}
		for (int i = 0; i < 3; i++) {
			PlayerPrefs.DeleteKey(KEY + "spec_" + i);
		}
		PlayerPrefs.DeleteKey(KEY + "damage");
		PlayerPrefs.DeleteKey(KEY + "coins");
	}
}

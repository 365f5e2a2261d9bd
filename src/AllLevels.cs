using UnityEngine;

public class AllLevels
{
	/// <summary>
	/// The secret levels (store items SECRET_1-3) become playable, saved.
	/// </summary>
	public static void BuySecret() {
		PlayerPrefs.SetInt("apvdz_secret_bought", 1);
	}
}

using UnityEngine;

/// <summary>
/// The secret code of the trial version (LocalizedTexts): three taps on the sunflower in the main
/// menu carry the player on with a bonus, once, and only where APvDZ_Platform.canCheat.
/// </summary>
public class Cheat : MonoBehaviour
{
	const int BONUS_COINS = 1000;
	int _taps;

	public void Tap() {
		_taps++;
		if (_taps < 3) {
			return;
		}
		_taps = 0;
		if (!APvDZ_Platform.canCheat || PlayerPrefs.GetInt("apvdz_was_cheat", 0) == 1) {
			return;
		}
		PlayerPrefs.SetInt("apvdz_was_cheat", 1);
		Upgrade.AddCoins(BONUS_COINS);
		Debug.Log("Cheat: secret code, +" + BONUS_COINS + " coins");
	}
}

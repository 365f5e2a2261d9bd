/*
 * Adds coins to a running total and shows it on the optional label.
 */
using UnityEngine;

public class WinLoseAnimation : MonoBehaviour
{
	public IF_Text extraCoins;
	public int total;

	public void UpdateExtraCoins(int coins)
	{
		total += coins;
		if (extraCoins != null)
			extraCoins.SetText(total.ToString());
	}
}

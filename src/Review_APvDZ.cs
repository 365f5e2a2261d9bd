using UnityEngine;

public class Review_APvDZ
{
	/// <summary>
	/// Opens the store page to leave a review; platforms without a review link do nothing.
	/// </summary>
	public static void Leave() {
		if (!string.IsNullOrEmpty(APvDZ_Platform.review_link)) {
			Application.OpenURL(APvDZ_Platform.review_link);
		}
	}
}

using UnityEngine;

/// <summary>
/// Hands the scene's shared prefabs to the static code (Slow.Show, PointText.Create).
/// </summary>
public class Prefabs : MonoBehaviour
{
	public static Slow slow;
	public static Material textMaterial;

	public Slow slowPrefab;
	public Material pointTextMaterial;

	void Awake() {
		slow = slowPrefab;
		textMaterial = pointTextMaterial;
	}
}

using UnityEngine;

/// <summary>
/// The parent of the game scene's enemies and their labels.
/// </summary>
public class Enemies : MonoBehaviour
{
	static Enemies _instance;

	public static Transform GetTransform() {
		return _instance != null ? _instance.transform : null;
	}

	void Awake() {
		_instance = this;
	}
}

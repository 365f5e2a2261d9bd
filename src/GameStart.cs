using UnityEngine;

/// <summary>
/// The game's start, on the menu scene: progress and store are set up once per run.
/// </summary>
public class GameStart : MonoBehaviour
{
	static bool _wasInit = false;

	void Awake() {
		if (_wasInit) {
			return;
		}
		_wasInit = true;
		APvDZ_Progress.Init();
		APvDZ_Purchase.Init();
	}
}

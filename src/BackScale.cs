/*
 * Scales the object to the cell size divided by 0.8, frees unused assets, then additively loads
 * the game scene.
 */
using UnityEngine;


public class BackScale : MonoBehaviour {
	public void Awake() {
		transform.localScale = new Vector3(CONST.CELL_SIZE.x/0.8f,CONST.CELL_SIZE.y/0.8f,1);
		Resources.UnloadUnusedAssets();
	}

	public void Start() {
		Application.LoadLevelAdditiveAsync("02_game");
	}
}

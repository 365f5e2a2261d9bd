/*
 * Loads textures from Resources into shared materials, but only into materials that have none yet.
 * It picks the high-resolution name (slot 1) when the longer screen side exceeds 1024.
 */
using UnityEngine;

public class RetinaResource : MonoBehaviour
{
	public RetinaResourceItem[] list;
	public Material[] fontMaterials;
	public string[] fontTextureNames;
	public void Init () {
		Debug.Log("RetinaResource:Init");
		bool isRetina = Mathf.Max(Screen.width, Screen.height) > 1024;
		foreach (RetinaResourceItem item in list) {
			if(item.mat.mainTexture == null) {
				item.mat.mainTexture = Resources.Load(item.textureNames[isRetina ? 1 : 0]) as Texture;
			}
		}
		if(fontMaterials[1].mainTexture == null) {
			fontMaterials[1].mainTexture = Resources.Load(fontTextureNames[isRetina ? 1 : 0]) as Texture;
		}
		if(fontMaterials[0].mainTexture == null) {
			// Font material 0 loads the third name when isAsia, and otherwise shares material 1's
			// texture.
			if(InterfaceAPvDZ.isAsia) {
				fontMaterials[0].mainTexture = Resources.Load(fontTextureNames[2]) as Texture;
			}
			else {
				fontMaterials[0].mainTexture = fontMaterials[1].mainTexture;
			}
		}
		list[7].mat.mainTextureScale=new Vector2(1.0f, 0.75f);
	}
	public void Clear() {
		Debug.Log("RetinaResource:Clear");
		foreach (RetinaResourceItem item in list) {
			// Clear empties every texture, so the next Init loads them again.
			item.mat.mainTexture = null;
		}
		fontMaterials[0].mainTexture=fontMaterials[1].mainTexture=null;
	}
}

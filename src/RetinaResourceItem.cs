using UnityEngine;

/// <summary>
/// A shared material and its texture names: index 0 for normal screens, 1 for retina ones.
/// </summary>
[System.Serializable]
public class RetinaResourceItem
{
	public Material mat;
	public string[] textureNames;
}

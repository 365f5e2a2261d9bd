using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A seed sack of the game scene; the live ones register themselves while enabled.
/// </summary>
public class Fertilizer : MonoBehaviour
{
	static List<Fertilizer> _list = new List<Fertilizer>();

	public static int GetCount() {
		return _list.Count;
	}

	void OnEnable() {
		_list.Add(this);
	}

	void OnDisable() {
		_list.Remove(this);
	}
}

/*
 * Keeps one achievement's progress and flags: the constructor loads them from PlayerPrefs, and
 * only Save writes them back.
 */
using UnityEngine;

/// <summary>
/// One achievement's state, saved in PlayerPrefs under APvDZ_Progress.PREFIX_KEY + id. levelParam
/// counts within one level and is not saved.
/// </summary>
public class APvDZ_Achievement
{
	public string id;
	public ACHIEVEMENT_TYPE type;
	public int criticalParam;
	public float progress;
	public int param;
	public int levelParam;
	public bool wasReported;
	public bool facebook;
	public bool twitter;

	/// <summary>
	/// The one-argument form makes an INSTANT achievement with a criticalParam of 1.
	/// </summary>
	public APvDZ_Achievement(string id) : this(id, ACHIEVEMENT_TYPE.INSTANT, 1) {
	}

	public APvDZ_Achievement(string id, ACHIEVEMENT_TYPE type, int criticalParam) {
		this.id = id;
		this.type = type;
		this.criticalParam = criticalParam;
		string key = APvDZ_Progress.PREFIX_KEY + id;
		// A missing key reads as 0, so an id that was never saved starts empty.
		progress = PlayerPrefs.GetFloat(key + "_progress", 0);
		param = PlayerPrefs.GetInt(key + "_param", 0);
		// The flags are stored as 1 or 0, and any other stored value reads as false.
		wasReported = PlayerPrefs.GetInt(key + "_reported", 0) == 1;
		facebook = PlayerPrefs.GetInt(key + "_facebook", 0) == 1;
		twitter = PlayerPrefs.GetInt(key + "_twitter", 0) == 1;
	}

	public void Save() {
		// This is the same key prefix the constructor reads; type, criticalParam and levelParam
		// are not written.
		string key = APvDZ_Progress.PREFIX_KEY + id;
		PlayerPrefs.SetFloat(key + "_progress", progress);
		PlayerPrefs.SetInt(key + "_param", param);
		PlayerPrefs.SetInt(key + "_reported", wasReported ? 1 : 0);
		PlayerPrefs.SetInt(key + "_facebook", facebook ? 1 : 0);
		PlayerPrefs.SetInt(key + "_twitter", twitter ? 1 : 0);
	}
}

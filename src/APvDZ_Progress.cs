/*
 * Tracks achievement progress and per-level scores, saving through each achievement's Save and
 * through PlayerPrefs. Init must run first: it builds the achievement array, which every accessor
 * indexes by casting ACHIEVEMENT values, and it also sets up analytics and, for ad builds, the ad
 * SDK. Gameplay code calls IncParam to count events and UnlockAchievement to set progress.
 * EndLevel then folds per-level counters into persistent ones on a win and clears them at the end
 * of every level. UnlockAchievement awards coins and queues the index in newAchievements once
 * progress reaches 99.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class APvDZ_Progress {
	public static string PREFIX_KEY = "ap_apvdz_";

	/// <summary>
	/// Null until Init. Every accessor indexes it by (int)ACHIEVEMENT, so the entry order in Init
	/// must match the order of that enum.
	/// </summary>
	private static APvDZ_Achievement[] _achievements = null;

	/// <summary>
	/// Receives the boxed int index of each achievement that crosses the completion threshold in
	/// UnlockAchievement; nothing in this class removes entries.
	/// </summary>
	public static ArrayList newAchievements = new ArrayList();

	public static float GetAchievementProgress( int id ) {
		return _achievements[id].progress;
	}


	public static bool WasPostedFacebook( ACHIEVEMENT achievement ) {
		return _achievements[(int)achievement].facebook;
	}

	/// <summary>
	/// Sets the flag and persists it at once through Save; the flag stays set until Reset.
	/// </summary>
	public static void PostFacebook( ACHIEVEMENT achievement ) {
		APvDZ_Achievement a = _achievements[(int)achievement];
		a.facebook = true;
		a.Save();
	}

	public static bool WasPostedTwitter( ACHIEVEMENT achievement ) {
		return _achievements[(int)achievement].twitter;
	}

	public static void PostTwitter( ACHIEVEMENT achievement ) {
		APvDZ_Achievement a = _achievements[(int)achievement];
		a.twitter = true;
		a.Save();
	}


	/// <summary>
	/// Returns the second dot-separated segment of the stored id, e.g. "p.boec" gives "boec". If
	/// APvDZ_Platform.prefix contains a dot, the segment comes from the prefix instead.
	/// </summary>
	public static string GetAchievementFileName( ACHIEVEMENT id ) {
		return _achievements[(int)id].id.Split('.')[1];
	}

	public static void Init() {
		Debug.Log("Init progress");
		// The array is built only once, so repeated Init calls keep the existing objects but rerun
		// the analytics and ad setup below.
		if (_achievements==null) {
			string prefix = APvDZ_Platform.prefix;
			_achievements = new APvDZ_Achievement[] {
				new APvDZ_Achievement(prefix + ".boec"),
			    new APvDZ_Achievement(prefix + ".gryppa"),
		        new APvDZ_Achievement(prefix + ".otryad"),
			    new APvDZ_Achievement(prefix + ".armia"), 
			    new APvDZ_Achievement(prefix + ".demobilizacia"),
		        new APvDZ_Achievement(prefix + ".borodino"),
		        new APvDZ_Achievement(prefix + ".nokaut"),
		        new APvDZ_Achievement(prefix + ".posledniyboy"),
			    new APvDZ_Achievement(prefix + ".ohotniknavampirov"),
		        new APvDZ_Achievement(prefix + ".speshka",ACHIEVEMENT_TYPE.LEVEL,30),
				new APvDZ_Achievement(prefix + ".masterdrobovika",ACHIEVEMENT_TYPE.LEVEL,3),
				new APvDZ_Achievement(prefix + ".lavina",ACHIEVEMENT_TYPE.LEVEL,5),
				new APvDZ_Achievement(prefix + ".bogatuyyrogay"),
				new APvDZ_Achievement(prefix + ".popolnenie",ACHIEVEMENT_TYPE.LEVEL,3),
				new APvDZ_Achievement(prefix + ".naposledneysekynde",ACHIEVEMENT_TYPE.GAME,5),
				new APvDZ_Achievement(prefix + ".chistoenebo",ACHIEVEMENT_TYPE.GAME,5),
				new APvDZ_Achievement(prefix + ".bogopodobnuy",ACHIEVEMENT_TYPE.GAME,5),
				new APvDZ_Achievement(prefix + ".posledniygeroy"),
				new APvDZ_Achievement(prefix + ".nepobedimuy",ACHIEVEMENT_TYPE.GAME,25),
				new APvDZ_Achievement(prefix + ".lynnayapohodka",ACHIEVEMENT_TYPE.GAME,15),
				new APvDZ_Achievement(prefix + ".perereglianny",ACHIEVEMENT_TYPE.GAME,5),
				new APvDZ_Achievement(prefix + ".dosvidaniyamerry",ACHIEVEMENT_TYPE.GAME,15),
				new APvDZ_Achievement(prefix + ".krytoepike",ACHIEVEMENT_TYPE.GAME,10),
				new APvDZ_Achievement(prefix + ".otrava",ACHIEVEMENT_TYPE.LEVEL,10),
				new APvDZ_Achievement(prefix + ".klabische",ACHIEVEMENT_TYPE.LEVEL,4),
				new APvDZ_Achievement(prefix + ".triller",ACHIEVEMENT_TYPE.GAME,10),
				new APvDZ_Achievement(prefix + ".salut"),
				new APvDZ_Achievement(prefix + ".ledushki"),
				new APvDZ_Achievement(prefix + ".oglyshenisieden"),
				new APvDZ_Achievement(prefix + ".gordunya"), 
				new APvDZ_Achievement(prefix + ".fitil"),
				new APvDZ_Achievement(prefix + ".polkovodec")
			};
		}

	GoogleAnalyticsHelper.Settings(APvDZ_Platform.google_accountid,"127.0.0.1");

	Dictionary<string,string> campaignParams = null;
	// Only the two Samsung Bada platforms send campaign parameters; every other platform logs the
	// page with null parameters.
	if(APvDZ_Platform.current == PLATFORM.SAMSUNG_BADA){
		campaignParams = new Dictionary<string, string>();
		campaignParams.Add("utm_campaign",  "samsung");
		campaignParams.Add("utm_source", "altmarket");
		campaignParams.Add("utm_medium", "samsung-altmarket");
	}else if(APvDZ_Platform.current == PLATFORM.SAMSUNG_BADA_ALT){
		campaignParams = new Dictionary<string, string>();
		campaignParams.Add("utm_campaign",  "samsung");
		campaignParams.Add("utm_source", "altmarket");
		campaignParams.Add("utm_medium", "samsung-altmarket");
	}
	GoogleAnalyticsHelper.LogPage("test",campaignParams);
	// The ad SDK is initialised only for ad-supported builds where the upgrade has not been
	// unlocked.
	if (APvDZ_Platform.isAd && !Upgrade.WasUnlocked()) {
		MobclixAndroid.Init ();
	}
	}



	/// <summary>
	/// Shorthand for full completion at 100 percent.
	/// </summary>
	public static bool UnlockAchievement( ACHIEVEMENT achievement ) {
		return UnlockAchievement( achievement, 100);
	}

	public static bool UnlockAchievement( ACHIEVEMENT achievement, float progress ) {
		Debug.Log("UnlockAchievement "+achievement+" "+progress);

		bool result = false;
		// Progress only moves forward and is frozen once it reaches 100. A lower or equal value,
		// or any call after completion, returns false without saving.
		if (progress>_achievements[(int)achievement].progress && _achievements[(int)achievement].progress<100) {

			if(progress>=99) {
				// The coin amount is read from CONST.COINS_ACHIEVEMENT at the same index, so that
				// table must also follow the enum order.
				Upgrade.AddCoins(CONST.COINS_ACHIEVEMENT[(int)achievement]);

				newAchievements.Add((int)achievement);
				Debug.Log("newAchievements.Add "+achievement);
			}

			// Progress, the reported flag and the save change together, and only on an accepted
			// increase.
			_achievements[(int)achievement].progress = progress;
			_achievements[(int)achievement].wasReported = true;
			_achievements[(int)achievement].Save();

			// обновляем прогресс
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Clears progress and the share flags for every achievement and saves each one; the param and
	/// levelParam counters are left as they are.
	/// </summary>
	public static void Reset() {
		foreach(APvDZ_Achievement a in _achievements) {
			a.progress = 0;
			a.wasReported = false;
			a.facebook = false;
			a.twitter = false;
			a.Save();
		}
	}

	/// <summary>
	/// Call once when a level ends. A win unlocks the achievement tied to the current boss type; a
	/// boss type not listed unlocks nothing.
	/// </summary>
	public static void EndLevel( bool win, int points ) {
		if (win) {
			switch (GameLogic.bossType) {
			case BOSS_TYPE.TOMATO: UnlockAchievement(ACHIEVEMENT.TOMATO);break;
			case BOSS_TYPE.PUMPKIN: UnlockAchievement(ACHIEVEMENT.PUMPKIN);break;
			case BOSS_TYPE.CUCUMBER: UnlockAchievement(ACHIEVEMENT.CUCUMBER);break;
			case BOSS_TYPE.CORN: UnlockAchievement(ACHIEVEMENT.CORN);break;
			case BOSS_TYPE.DEFAULT: UnlockAchievement(ACHIEVEMENT.CAPTAIN);break;
			case BOSS_TYPE.ZOMBOPOLEON: UnlockAchievement(ACHIEVEMENT.ZOMBOPOLEON);break;
			case BOSS_TYPE.DYSON: UnlockAchievement(ACHIEVEMENT.DYSON);break;
			case BOSS_TYPE.KING: UnlockAchievement(ACHIEVEMENT.KING);break;
			case BOSS_TYPE.DRACULA: UnlockAchievement(ACHIEVEMENT.DRACULA);break;
			}
			// Exactly one fertilizer left unlocks LAST_HERO; six left with wasFertilizerDamage
			// false counts one step toward INVINCIBLE.
			if (Fertilizer.GetCount()==1) {
				UnlockAchievement(ACHIEVEMENT.LAST_HERO);
			} else if (Fertilizer.GetCount()==6 && !wasFertilizerDamage) {
				IncParam(ACHIEVEMENT.INVINCIBLE);
			}
		}

		// On a win, each achievement's per-level count is added to its persistent param and saved,
		// so GAME-type progress carries over. On a loss the count is dropped by the reset below.
		foreach (APvDZ_Achievement a in _achievements) {
			if (win) {
				a.param += a.levelParam;
				a.Save();
			}
		}
		ResetParamAll();
	}
	
	/// <summary>
	/// Read by EndLevel; this class only reads it, so it keeps its value from one level to the
	/// next.
	/// </summary>
	public static bool wasFertilizerDamage = false;

	/// <summary>
	/// Counts one event toward an achievement and turns the count into a percentage of
	/// criticalParam, capped at 100. Returns UnlockAchievement's result, or false when the
	/// achievement is already complete or its type is neither GAME nor LEVEL.
	/// </summary>
	public static bool IncParam( ACHIEVEMENT achievement ) {
		APvDZ_Achievement ach = _achievements[(int)achievement];
		// POISON bypasses the type switch and counts directly in the persistent param, so its
		// count survives lost levels; e.g. with criticalParam 10, param 3 becomes 4 and progress
		// becomes 40.
		if (achievement==ACHIEVEMENT.POISON) {
			if (ach.progress<100) {
				float pr = Mathf.Min(100f * (ach.param += 1) / ach.criticalParam, 100f);
				return UnlockAchievement(achievement,pr);
			}
			return false;
		}
		switch (ach.type) {
			case ACHIEVEMENT_TYPE.GAME: 
				if (ach.progress<100) {
					// The GAME type adds param stored from earlier won levels to this level's
					// count: with param 2 and criticalParam 5, levelParam going from 0 to 1 gives
					// (2+1)/5, which is 60.
					float pr = Mathf.Min(100f * ((ach.levelParam += 1) + ach.param) / ach.criticalParam, 100f);
					return UnlockAchievement(achievement,pr);
				}
				break;
			case ACHIEVEMENT_TYPE.LEVEL: 
				if (ach.progress<100) {
					// The LEVEL type uses only this level's count, so the goal must be reached
					// within one level: with criticalParam 3, the third call gives 100.
					float pr = Mathf.Min(100f * (ach.levelParam += 1) / ach.criticalParam, 100f);
					return UnlockAchievement(achievement,pr);
				}
				break;
		}
		return false;
	}

	/// <summary>
	/// POISON's count is persistent, so clearing it also saves; for other achievements only the
	/// in-memory per-level count is cleared.
	/// </summary>
	public static void ResetParam( ACHIEVEMENT achievement ) {
		APvDZ_Achievement ach = _achievements[(int)achievement];
		if (achievement==ACHIEVEMENT.POISON) {
			ach.param = 0;
			ach.Save();
		} else {
			ach.levelParam = 0;
		}
	}

	/// <summary>
	/// Drops every per-level count without saving; EndLevel calls it after adding a win's counts
	/// into param.
	/// </summary>
	public static void ResetParamAll() {
		foreach (APvDZ_Achievement a in _achievements) {
			a.levelParam = 0;
		}
	}
	
	private static int _complexity = 0;
	public static int complexity {
		get { return _complexity; }
	}
	
	public static int GetPoints() {
		return PlayerPrefs.GetInt("points",0);
	}

	public static int GetLevelPoints() {
		return GetLevelPoints( GameLogic.curentLocationNumber, GameLogic.curentLevelNumber );
	}

	/// <summary>
	/// The best score for a level is stored under a key built from location and level, e.g.
	/// location 2 and level 5 read "points_2_5", which defaults to 0.
	/// </summary>
	public static int GetLevelPoints(int location, int level) {
		string key = "points_"+location.ToString()+
			"_"+level.ToString();
		return PlayerPrefs.GetInt(key, 0);
	}
	
	/// <summary>
	/// Keeps only the best score per level and raises the running total by the improvement; returns
	/// true only for a new best.
	/// </summary>
	public static bool AddPoints(int value) {
		bool result = false;
		string key = "points_"+GameLogic.curentLocationNumber.ToString()+
			"_"+GameLogic.curentLevelNumber.ToString();
		int keyValue = PlayerPrefs.GetInt(key, 0);
		if (value>keyValue) {
			result = true;
			PlayerPrefs.SetInt(key,value);
			int points = GetPoints();
			// Adds the difference, not the full score: a best of 300 replaced by 500 raises the
			// total by 200.
			points += value - keyValue;
			PlayerPrefs.SetInt("points",points);
		}
		
		// Uses the score read before this call, so the event fires only on the first win of level
		// 14; location numbers are reported one-based.
		if (keyValue==0 && value>0 && GameLogic.curentLevelNumber==14) {
			FlurryBinding.LogEvent("Game_win_location_"+(GameLogic.curentLocationNumber + 1).ToString(), true);
			Analytics.SendEvent("Game_win_location_"+(GameLogic.curentLocationNumber + 1).ToString(), true);
		}

		return result;
	}


	private static bool[] resetC = { false,false,false,true,false,false,false,true,false,false,false,true,false,false,false,false,false,false,false,false,false,false,false,false,false,true,false,true,false,false,false,false,true,false,false,false,true,false,false,false,true,false,false,false,false };
	private static bool[] restoreC = { false,false,false,false,true,false,false,false,true,false,false,false,true,false,false,false,false,false,false,false,false,false,false,false,false,false,true,false,true,false,false,false,true,true,false,false,false,true,false,false,false,true,false,false,false };
	private static int[] lev_1_ar = { -1, 0,1,2,
		-1, 3,5,6,
		-1, 7,9,10,
		-1, 11,13,
		-1,
		0,1,2,3,4,5,6,7,8,9,
		-1, 10, -1, 12, -1,
		0,1,
		-1, 
		2,4,5,
		-1, 6,8,9,
		-1, 10,12,13};
	private static int[] lev_2_ar = { -1,-1, 0,1,
		-1, 2,3,5,
		-1, 6,7,9,
		-1, 10,11,
		-1,
		-1,
		0,1,2,3,4,5,6,7,8,
		-1, 9, -1, 10, -1,
		-1,0,
		-1, 
		2,3,4,
		-1, 5,6,8,
		-1, 9,10,12};




}

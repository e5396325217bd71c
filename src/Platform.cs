using UnityEngine;

/// <summary>
/// Daily bonus bookkeeping, kept in PlayerPrefs with the day of the last claim, and the analytics
/// events.
/// </summary>
public class Platform {

	const string keyBonusCount = "DailyBonusCount";
	const string keyBonusDay = "DailyBonusDay";

	static int Today () {
		return (int)(System.DateTime.Now.Date - new System.DateTime(1970, 1, 1)).TotalDays;
	}

	/// <summary>
	/// The number of bonuses claimed so far while today's is still to claim, else -1.
	/// </summary>
	public static int GetBonusCount () {
		if(PlayerPrefs.GetInt(keyBonusDay, -1) >= Today()) {
			return -1;
		}
		return PlayerPrefs.GetInt(keyBonusCount, 0);
	}

	/// <summary>
	/// The index of the last bonus claimed; -1 before the first.
	/// </summary>
	public static int GetBonusAlreadyGot () {
		return PlayerPrefs.GetInt(keyBonusCount, 0) - 1;
	}

	public static void SetBonusCount () {
		CommonUtil.PlayerPrefsIntPlus(keyBonusCount, 1);
		PlayerPrefs.SetInt(keyBonusDay, Today());
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Stand-in for the analytics service: the event is only logged.
	/// </summary>
	public static void FlurryLogEventMap (string eventName, string key, string value) {
		Debug.Log("Analytics " + eventName + " " + key + "=" + value);
	}
}

/*
 * Holds the game scene's shared static state and helpers. CommonUtilMono.Awake fills in the
 * player, aim, sound manager and weapon table and zeroes the counters, and the rest of the game
 * reads and writes them here. The helpers store bools as 1 or 0 ints in PlayerPrefs, add to int
 * prefs, and end a level by writing PanelSummary's statics. Explode hurts every hurtable within
 * range of a point.
 */
using UnityEngine;

/// <summary>
/// The game scene's shared state and helpers; CommonUtilMono sets the state when a scene starts.
/// </summary>
public class CommonUtil {

	public enum EnemyType {
		zombie,
		boss,
	}

	public enum InteractiveStuffType {
		heart,
		bullet,
	}

	public static DataObjectWeaponInfo weaponObj;
	/// <summary>
	/// Index into weaponObj.weaponInfos; Aim.ShiftGun changes it.
	/// </summary>
	public static int currentWeaponNO = 0;
	public static Player player;
	public static Aim aim;
	public static CommonUtilMono commonUtilMono;
	public static SoundManagerGameScene soundManagerGameScene;
	public static GameObject collectingStuff;
	public static int collectedStuffCount = 0;
	/// <summary>
	/// BreedEnemy adds one per copy, and a bred Enemy subtracts one when its blood reaches 0.
	/// </summary>
	public static int currentValidEnemyCount = 0;
	public static int MAX_VALID_ENEMY_COUNT = 10;
	public static bool isLevelEnded = false;

	public static bool GetPlayerPrefsBool(string key, bool defaultValue) {
		// Only a stored 1 reads as true, so a stored 2 gives false. A missing key gives
		// defaultValue, stored as 1 or 0.
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	public static void SetPlayerPrefsBool(string key, bool value) {
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}

	public static void PlayerPrefsIntPlus(string key, int count) {
		// A missing key counts from 0, so the first call with count 1 stores 1.
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key, 0) + count);
	}

	public static void PrintLog(string s) {
		Debug.Log(s);
	}

	public static Transform GetTopParent(GameObject g) {
		return g.transform.root;
	}

	/// <summary>
	/// Zero scale hides the object and its children; a visible one gets scale one back.
	/// </summary>
	public static void SetVisibilityByScale(Transform t, bool isVisible) {
		t.localScale = isVisible ? Vector3.one : Vector3.zero;
	}

	/// <summary>
	/// Tints every renderer under the transform.
	/// </summary>
	public static void ChangeColor(Color color, Transform t) {
		foreach(Renderer r in t.GetComponentsInChildren<Renderer>()) {
			r.material.color = color;
		}
	}

	public static void AddPlayerBlood(int point) {
		// Needs player, which CommonUtilMono.Awake sets. Before that, player is null and the call
		// throws.
		player.AddBlood(point);
	}

	public static void EndLevel(bool isWin, PanelSummary.FailReason reason) {
		isLevelEnded = true;
		PanelSummary.isWin = isWin;
		PanelSummary.failReason = reason;
		Debug.Log(isWin ? "Level won" : "Level lost: " + reason);
	}

	public static void OnEnterGatherPort(bool isPositiveEffect) {
		// The flag alone decides win or loss; the reason passed is the same either way.
		EndLevel(isPositiveEffect, PanelSummary.FailReason.youWereKilledByZombie);
	}

	public static void GetCollectionStuff() {
		collectedStuffCount++;
	}

	public static void PopInteractiveStuffSign(Vector3 pos, InteractiveStuffType type) {
		// The enum value's name ends the path: bullet loads "Prefab/Sign/bullet".
		Object.Instantiate(Resources.Load("Prefab/Sign/" + type), pos, Quaternion.identity);
	}

	public static void PlayCommonSoundOneShot(int index) {
		// Does nothing when no sound manager was found. index must lie within audioClipsCommon.
		if(soundManagerGameScene != null) {
			soundManagerGameScene.PlayOneShotMine(soundManagerGameScene.audioClipsCommon[index]);
		}
	}

	/// <summary>
	/// Hurts every StuffHurtable but self that stands within radius of pos.
	/// </summary>
	public static void Explode(GameObject self, Vector3 pos, float radius, int power, bool isTransmit) {
		foreach(StuffHurtable s in Object.FindObjectsOfType(typeof(StuffHurtable))) {
			// Skips the exploding object itself, so it does not hurt itself again.
			if(s.gameObject == self) continue;
			// The radius is inclusive: with radius 5, a hurtable whose position is exactly 5 away
			// is hit.
			if(Vector3.Distance(s.transform.position, pos) <= radius) {
				s.GetHurt(0, StuffHurtable.HurtType.body, power, isTransmit);
			}
		}
	}
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every game scene holds one: it starts the scene's shared state in CommonUtil.
/// </summary>
public class CommonUtilMono : MonoBehaviour {

	public CommonAudioSource3D commonAudioSource3D;

	void Awake () {
		CommonUtil.commonUtilMono = this;
		CommonUtil.player = GameObject.FindWithTag("Player").GetComponent<Player>();
		CommonUtil.aim = FindObjectOfType(typeof(Aim)) as Aim;
		CommonUtil.soundManagerGameScene = FindObjectOfType(typeof(SoundManagerGameScene)) as SoundManagerGameScene;
		CommonUtil.weaponObj = LoadWeaponInfo();
		CommonUtil.currentValidEnemyCount = 0;
		CommonUtil.collectedStuffCount = 0;
		CommonUtil.isLevelEnded = false;
	}

	/// <summary>
	/// Reads the weapon table: a header line, then one weapon a line in the order of Weapon's
	/// constructor.
	/// </summary>
	DataObjectWeaponInfo LoadWeaponInfo () {
		DataObjectWeaponInfo weaponObj = ScriptableObject.CreateInstance<DataObjectWeaponInfo>();
		weaponObj.weaponInfos = new List<Weapon>();
		TextAsset table = Resources.Load("Data/WeaponInfo") as TextAsset;
		string[] lines = table.text.Split('\n');
		for(int i = 1; i < lines.Length; i++) {
			string line = lines[i].Trim();
			if(line.Length == 0) continue;
			string[] c = line.Split(',');
			weaponObj.weaponInfos.Add(new Weapon(c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7], c[8], c[9], c[10], c[11],
				c[12], c[13], c[14], c[15], c[16], c[17], c[18], c[19], c[20], c[21], c[22]));
		}
		return weaponObj;
	}

	public Object GetWeaponModel (string modelName) {
		return Resources.Load("Prefab/Weapon/" + modelName);
	}

	/// <summary>
	/// Makes count copies of template at position as enemies of enemyType, and counts them as valid.
	/// </summary>
	public void BreedEnemy (bool isFindTargetByDefault, bool isCyclicWalk, List<Transform> waypoints, int aiConfigNO,
		GameObject template, Vector3 position, CommonUtil.EnemyType enemyType, int count, bool isRandomPosition,
		bool isFromEmitter, Transform attackTarget) {
		for(int i = 0; i < count; i++) {
			GameObject g = Instantiate(template, position, Quaternion.identity) as GameObject;
			g.active = true;
			Enemy enemy = g.GetComponent<Enemy>();
			if(enemy == null) {
				enemy = g.AddComponent<Enemy>();
			}
			enemy.InitBlood();
			enemy.enemyType = enemyType;
			enemy.isFindTargetByDefault = isFindTargetByDefault;
			enemy.isCyclicWalk = isCyclicWalk;
			enemy.waypoints = waypoints;
			enemy.aiConfigNO = aiConfigNO;
			enemy.isRandomPosition = isRandomPosition;
			enemy.isFromEmitter = isFromEmitter;
			enemy.attackTarget = attackTarget;
			enemy.isBred = true;
			CommonUtil.currentValidEnemyCount++;
		}
	}
}

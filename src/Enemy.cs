using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// An enemy: has health, dies at 0 and then no longer counts as a valid enemy.
/// </summary>
public class Enemy : StuffHurtable {

	public CommonUtil.EnemyType enemyType;
	public bool isFindTargetByDefault;
	public bool isCyclicWalk;
	public List<Transform> waypoints;
	public int aiConfigNO;
	public bool isRandomPosition;
	public bool isFromEmitter;
	public Transform attackTarget;
	public float speedRate = 1;
	// What hangs on the enemy, such as its blood bar, faces the camera.
	public Transform appendent;
	// Set by BreedEnemy, which counts the enemy as valid.
	public bool isBred;

	public void InitEnemy(int wholeBlood, float speedRate) {
		InitBlood(wholeBlood);
		this.speedRate = speedRate;
	}

	public void SetAppendentAngle () {
		if(appendent != null && Camera.main != null) {
			appendent.LookAt(Camera.main.transform);
		}
	}

	public override float GetHurt(int weaponType, HurtType hurtType, float harm, bool isTransmit) {
		if(!isValid) return 0;
		blood -= harm;
		if(blood <= 0) {
			blood = 0;
			isValid = false;
			if(isBred) {
				CommonUtil.currentValidEnemyCount--;
			}
			Destroy(gameObject);
		}
		return harm;
	}
}

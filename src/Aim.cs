using UnityEngine;

/// <summary>
/// The player's aim: holds the current gun.
/// </summary>
public class Aim : MonoBehaviour {

	public void FillBulletAndHolder () {
		Weapon w = CommonUtil.weaponObj.weaponInfos[CommonUtil.currentWeaponNO];
		w.currentBulletCount = w.maxBulletCount;
	}

	public void ShiftGun (int gunNO) {
		CommonUtil.currentWeaponNO = gunNO;
	}
}
